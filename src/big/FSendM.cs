/*
 * Drives a web form in webBrowser1 to submit each entry of torim in turn, then reads results back
 * from a history page in webBrowser2. Sending starts at index 0 from the menu. sendTofes clears
 * the page table, marks the entry's cells and raises the Sent event, which sets sent0 and
 * currentNum. webBrowser1_Navigated waits until seven specific pages have been navigated and the
 * table counters are back to zero, then raises Signed. The Signed handler either sends the next
 * entry or, after the last, reloads webBrowser2. When that browser reaches the games log page,
 * getTorSign copies status text into each entry's sign.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using System.Threading;

namespace zennoLin.big
{
  public partial class FSendM : Form
  {
      /// <summary>
      /// Cleared after the first load of the user history page, so webBrowser1 is refreshed only
      /// once per form instance.
      /// </summary>
      bool first = true;
      /// <summary>
      /// Typed one character at a time by setPassword through SendKeys. Characters with special
      /// meaning to SendKeys, such as + ^ % ~ and braces, would not be typed literally.
      /// </summary>
      private const string loginName = "YOUR_LOGIN_NAME";
      private const string loginPassword = "YOUR_PASSWORD";
    /// <summary>
    /// Leaves torim null and subscribes to neither event, so the send menu returns at once and the
    /// send chain cannot run.
    /// </summary>
    public FSendM()
    {
      InitializeComponent();

    }
    /// <summary>
    /// Stores the entry list before building controls, then subscribes to the static Sent and
    /// Signed events. Dispose unsubscribes both; otherwise the static events would keep this form
    /// reachable.
    /// </summary>
    public FSendM(ArrayList torim)
    {
        this.torim = torim;
        InitializeComponent();
        eventH.Sent.sent += new eventH.tofesEventHandler(Sent_sent);
        eventH.Signed.signed += new eventH.tofesEventHandler(Signed_signed);
    }

    /// <summary>
    /// Runs once an entry is confirmed as submitted. If Sign is not -1 and another entry exists,
    /// index Num + 1 is sent, so entries go out strictly one after another. For example, with 3
    /// entries and Num 2, 3 &lt; 3 fails and the chain finishes. Finishing clears sent0 so
    /// navigation no longer counts toward a send, sets sendCompleted, and fully reloads webBrowser2
    /// so its DocumentCompleted can collect results.
    /// </summary>
    void Signed_signed(object sender, eventH.tofesArgs e)
    {
        textBoxTofesNum.Text = "" + e.Num;
        FBig.bTor tor = (FBig.bTor)torim[e.Num];
        if (e.Status != -1)
        {
            string sign = string.Concat(e.Sign);
        }
        if (e.Sign != -1 && (e.Num + 1) < torim.Count)
        {
            sendTofes(e.Num + 1);
        }
        else
        {
            sent0 = false;
            sendCompleted = true;
            webBrowser2.Refresh(WebBrowserRefreshOption.Completely);
        }
    }


    /// <summary>
    /// Records which entry is in flight. sent0 turns on the page tracking in webBrowser1_Navigated.
    /// </summary>
    void Sent_sent(object sender, eventH.tofesArgs e)
    {
        currentNum = e.Num;
        sent0 = true;
    }

    private void רעננןToolStripMenuItem_Click(object sender, EventArgs e)
    {
        webBrowser1.Refresh();
    }

    /// <summary>
    /// Returns true when the counters for column 0 of rows 1 to 3, on both the B and A sides, read
    /// "0", as clearTable leaves them. The first counter with any other value returns false.
    /// Navigated uses this as the last condition before reporting an entry as signed.
    /// </summary>
    bool isClear()
    {
        for (int r = 1; r < 4; r++)
        {
                HtmlElement element = webBrowser1.Document.GetElementById("bt" + r + "B" + 0);
                string sCount = element.Name.Substring(0, 4) + "count";
                HtmlElement counter = webBrowser1.Document.GetElementById(sCount);
                if (counter.GetAttribute("value") != "0")
                    return false;
                element = webBrowser1.Document.GetElementById("bt" + r + "A" + 0);
                sCount = element.Name.Substring(0, 4) + "count";
                counter = webBrowser1.Document.GetElementById(sCount);
                if (counter.GetAttribute("value") != "0")
                    return false;
        }
        return true;
    }
    /// <summary>
    /// Resets the 3 by 10 grid of B and A cells to a grey, unselected style, sets B tags to "null",
    /// empties A tags, and zeroes each cell's counter. The counter id is the first four characters
    /// of the cell's name attribute plus "count", so a name shorter than four characters throws.
    /// Row 4 is not touched here.
    /// </summary>
    void clearTable(HtmlDocument d)
    {
        for (int r = 1; r < 4; r++)
        {
            for (int c = 0; c < 10; c++)
            {
                HtmlElement B = d.GetElementById("bt" + r + "B" + c);
                B.SetAttribute("tag", "null");
                B.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #d1d1d1;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
                string sCount = B.Name.Substring(0, 4)+"count";
                HtmlElement counter = d.GetElementById(sCount);
                counter.SetAttribute("value", "0");
                HtmlElement A = d.GetElementById("bt" + r + "A" + c);
                A.SetAttribute("tag", "");
                A.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #d1d1d1;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
                sCount = A.Name.Substring(0, 4) + "count";
                counter = d.GetElementById(sCount);
                counter.SetAttribute("value", "0");
            }
        }

    }
    /// <summary>
    /// Marks one cell per side in each row. For row r, the B cell at column result[r-1][0] gets
    /// that value as its tag, and the A cell at column result[r-1][1] gets that value plus 10. For
    /// example, result[0] = {3, 7} tags bt1B3 with "3" and bt1A7 with "17". Each marked cell gets
    /// the yellow style and its counter is set to 1. Row 4 is filled only when FBig.t is 4.
    /// </summary>
    void sendTor(HtmlDocument d, FBig.bTor tor)
    {
        HtmlElement h = d.GetElementById("bt1B" + tor.result[0][0]);
        h.SetAttribute("tag", "" + tor.result[0][0]);
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";

        string sCount = h.Name.Substring(0, 4) + "count";
        HtmlElement counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");

        h = d.GetElementById("bt1A" + tor.result[0][1]);
        h.SetAttribute("tag", "" + ((byte)tor.result[0][1] + 10));
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
        sCount = h.Name.Substring(0, 4) + "count";
        counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");

        h = d.GetElementById("bt2B" + tor.result[1][0]);
        h.SetAttribute("tag", "" + tor.result[1][0]);
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
        sCount = h.Name.Substring(0, 4) + "count";
        counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");

        h = d.GetElementById("bt2A" + tor.result[1][1]);
        h.SetAttribute("tag", "" + ((byte)tor.result[1][1] + 10));
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
        sCount = h.Name.Substring(0, 4) + "count";
        counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");

        h = d.GetElementById("bt3B" + tor.result[2][0]); 
        h.SetAttribute("tag", "" + tor.result[2][0]);
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
        sCount = h.Name.Substring(0, 4) + "count";
        counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");

        h = d.GetElementById("bt3A" + tor.result[2][1]); 
        h.SetAttribute("tag", "" + ((byte)tor.result[2][1] + 10));
        h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
        sCount = h.Name.Substring(0, 4) + "count";
        counter = d.GetElementById(sCount);
        counter.SetAttribute("value", "1");
        if (FBig.t == 4)
        {
            h = d.GetElementById("bt4B" + tor.result[3][0]);
            h.SetAttribute("tag", "" + tor.result[3][0]);
            h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
            sCount = h.Name.Substring(0, 4) + "count";
            counter = d.GetElementById(sCount);
            counter.SetAttribute("value", "1");

            h = d.GetElementById("bt4A" + tor.result[3][1]);
            h.SetAttribute("tag", "" + ((byte)tor.result[3][1] + 10));
            h.Style = @"BORDER-BOTTOM: 0px; TEXT-ALIGN: center; BORDER-LEFT: 0px;
                        BACKGROUND-COLOR: #EFC706;
                        WIDTH: 25px; HEIGHT: 20px; BORDER-TOP: 0px; FONT-WEIGHT: bold; BORDER-RIGHT: 0px";
            sCount = h.Name.Substring(0, 4) + "count";
            counter = d.GetElementById(sCount);
            counter.SetAttribute("value", "1");
        }
        // The page's own scripts are called last so they read the tags and counters just written.
        d.InvokeScript("checkSendButton");
        d.InvokeScript("prepareGameString");
    }

    /// <summary>
    /// clearTable must run first so cells from the previous entry do not stay marked next to the
    /// new ones. Raising Sent then arms the navigation tracking for index num.
    /// </summary>
    void sendTofes(int num)
    {
        clearTable(webBrowser1.Document);
        sendTor(webBrowser1.Document, (FBig.bTor)torim[num]);
        eventH.tofesArgs ta = new eventH.tofesArgs(num, 0, 0);
        eventH.Sent.OnSent(ta);
    }

    /// <summary>
    /// Starts the chain at entry 0; later entries follow from Signed_signed. Any exception, such as
    /// a missing page element, is shown in a message box and stops the chain.
    /// </summary>
    private void ביתToolStripMenuItem_Click(object sender, EventArgs e) 
    {
        try
        {
            if (torim == null)
                return;
            if (torim.Count == 0)
                return;
            sendTofes(0);
        }
        catch (Exception err)
        {
            MessageBox.Show("הטופס לא נשלח: " + err.Message);
        }
    }

    /// <summary>
    /// Finds the first TABLE whose inner HTML holds one of three status phrases, then reads its
    /// rows in steps of two, pairing row 2i with entry i. The loop ends at whichever runs out
    /// first: with 5 rows and 10 entries, i takes 0, 1 and 2. The result is -1 whether or not a
    /// table is found.
    /// </summary>
    int getTorSign()
    {
        HtmlDocument doc1 = webBrowser2.Document;
        HtmlElementCollection elements = doc1.GetElementsByTagName("TABLE");
        HtmlElementCollection trs = null;
        for (int i = 0; i < elements.Count; i++)
        {
            if (elements[i].InnerHtml.Contains("נשלח ושולם") || elements[i].InnerHtml.Contains("לא נשלח") || elements[i].InnerHtml.Contains("טרם נשלח"))
            {
                trs = elements[i].GetElementsByTagName("TR");
                break;
            }
        }
        if (trs == null) return -1;
        for (int i = 0; i < torim.Count && i * 2 < trs.Count; i++)
        {
            HtmlElementCollection tds = trs[i*2].GetElementsByTagName("TD");
            FBig.bTor tor = (FBig.bTor)torim[i];
            // Text of the seventh cell (index 6) is appended after the timestamp and the row's
            // text.
            tor.sign = DateTime.Now.ToString() + " " + trs[i*2].OuterText + " " + tds[6].InnerText;
            // Inserting at i and then removing at i + 1 puts tor back at position i and keeps the
            // list length unchanged.
            torim.Insert(i, tor);
            torim.RemoveAt(i + 1);
            Console.WriteLine(i + ". " + trs[i*2].OuterText + " " + tds[6].InnerText);
            Console.WriteLine();
        }
        return -1;
    }


    /// <summary>
    /// While a send is in progress, each of seven page addresses sets its own flag when navigated,
    /// in any order. Once all seven are set and isClear finds the counters reset, the flags are
    /// cleared before Signed is raised. The next entry therefore has to see all seven pages again.
    /// The one second pause blocks the UI thread before the next entry is sent.
    /// </summary>
    private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
    {
        if (sent0)
        {
            if (e.Url.AbsoluteUri == "http://www.winner.co.il/totodata/winner_pro/WinnerProDetails.asp")
                wProDetailes = true;
            if (e.Url.AbsoluteUri == "http://www.winner.co.il/IEFR_status_checker.asp")
                iefr_s_checker = true;
            if(e.Url.AbsoluteUri == "http://www.winner.co.il/totodata/winner_pro/WinPro1X2.asp")
                winpro1x2 = true;
            if (e.Url.AbsoluteUri.StartsWith("http://www.winner.co.il/totodata/winner_pro/WinProTablesEmpty.asp?Status="))
                tablesEmpty = true;
            if (e.Url.AbsoluteUri.StartsWith("http://www.winner.co.il/totodata/winner_pro/WinProTables.asp?Status="))
                winprotables = true;
            if (e.Url.AbsoluteUri.Equals("http://www.winner.co.il/totodata/winner_pro/WinProGroups.asp"))
                winprogroups = true;
            if (e.Url.AbsoluteUri.StartsWith("http://www.winner.co.il/totodata/winner_pro/WinProTables.asp?groupnum="))
                groupnum = true;
            Console.WriteLine();
            Console.WriteLine( "sent0 " + currentNum + "  " + e.Url.AbsoluteUri );
            Console.WriteLine();
            if (wProDetailes && iefr_s_checker && winpro1x2 && tablesEmpty  && winprotables && winprogroups && groupnum && isClear())
            {
                Thread.Sleep(1000);
                wProDetailes = false;
                iefr_s_checker = false;
                winpro1x2 = false;
                tablesEmpty = false;
                winprotables = false;
                winprogroups = false;
                groupnum = false;
                Console.WriteLine();
                Console.WriteLine( "cleared " + currentNum + "  " + e.Url.AbsoluteUri);
                Console.WriteLine();

                eventH.tofesArgs ta = new eventH.tofesArgs(currentNum, 1, 1);
                eventH.Signed.OnSigned(ta);
            }
        }
    }

    /// <summary>
    /// activeUri holds the last address fully loaded in webBrowser1.
    /// </summary>
    private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        activeUri = e.Url;
    }
    /// <summary>
    /// Works the page by keyboard. Focus moves to gameslist, with Tab pressed until it is the
    /// active element, and then four more Tabs and Enter are sent. The keystrokes go to whichever
    /// control has focus at the time.
    /// </summary>
    private void toolStripButton1_Click(object sender, EventArgs e)
    {
        HtmlDocument doc = webBrowser2.Document;
        try
        {
            doc.Focus();
            HtmlElement h1 = doc.GetElementById("gameslist");
            h1.Focus();
            while (doc.ActiveElement.Id != "gameslist")
            {
                SendKeys.SendWait("{TAB}");
                Thread.Sleep(100);
            }
            SendKeys.SendWait("{TAB}");
            Thread.Sleep(100);
            SendKeys.SendWait("{TAB}");
            Thread.Sleep(100);
            SendKeys.SendWait("{TAB}");
            Thread.Sleep(100);
            SendKeys.SendWait("{TAB}");
            Thread.Sleep(100);
            SendKeys.SendWait("{ENTER}");
        }
        catch(Exception err)
        {
            Console.WriteLine(err.Message);
        }
    }

    /// <summary>
    /// Prints the name, tag and HTML of the focused element in webBrowser2.
    /// </summary>
    private void toolStripButton2_Click(object sender, EventArgs e)
    {
        HtmlDocument doc = webBrowser2.Document;
        
        Console.WriteLine(doc.ActiveElement.Name + "  " + doc.ActiveElement.TagName + "  " + doc.ActiveElement.OuterHtml);
    }

    /// <summary>
    /// Runs three independent checks on every load. After a full send, the games log page triggers
    /// getTorSign once, because sendCompleted is cleared first. A load whose address equals the
    /// browser's own address, which excludes frame loads, and which shows a LoginName field gets
    /// logged in. The first user history page load refreshes webBrowser1.
    /// </summary>
    private void webBrowser2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        if (sendCompleted)
        {
            Console.WriteLine("send completed:");
            Console.WriteLine(e.Url.AbsoluteUri);
            Console.WriteLine();
            if (e.Url.AbsoluteUri.StartsWith("http://www.winner.co.il/IEFR_gameslog.asp"))
            {
                sendCompleted = false;
                getTorSign();
            }
        }
        if (e.Url.AbsoluteUri.Equals(webBrowser2.Url.AbsoluteUri) && webBrowser2.Document.GetElementById("LoginName") != null)
        {
            setPassword();
        }
        if (e.Url.AbsoluteUri.StartsWith("http://www.winner.co.il/UserGameHistory.asp") && first)
        {
            webBrowser1.Refresh();
            first = false;
        }
    }
    /// <summary>
    /// Focuses LoginName and types the name, then Tab to the next field, then the password and
    /// Enter, pausing 10 ms after each key.
    /// </summary>
    private void setPassword()
    {
        
        HtmlElement element = webBrowser2.Document.GetElementById("LoginName");
        element.Focus();
        foreach (char ch in loginName)
        {
            SendKeys.SendWait(ch.ToString());
            Thread.Sleep(10);
        }
            SendKeys.SendWait("{TAB}");
            Thread.Sleep(10);
        foreach (char ch in loginPassword)
        {
            SendKeys.SendWait(ch.ToString());
            Thread.Sleep(10);
        }
            SendKeys.SendWait("{ENTER}");
            Thread.Sleep(10);
    }

    /// <summary>
    /// Reads statuses on demand and prints the returned value.
    /// </summary>
    private void toolStripButton3_Click(object sender, EventArgs e)
    {
        Console.WriteLine(getTorSign());
    }
    }
}
