// Stand-in for the maker's web services, which cannot be had: it answers the program's SOAP
// calls on 127.0.0.1 (the URLs in src/Properties/Settings.cs). The licence check always refuses.
// The round-data calls (the Winner program, the round, the Toto 16 odds) are answered from the
// files in data/ (beside the server, or the folder given as the second argument), read at each call.
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace StandIn
{
    public static class Server
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Tempuri = "http://tempuri.org/";
        static string data;

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8731/";
            data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("stand-in server on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    answer(ctx);
                }
                catch (Exception ex)
                {
                    // A bad request, or a caller that gave up while answered (its headers sent):
                    // the connection is dropped.
                    Console.WriteLine(ex);
                    ctx.Response.Abort();
                }
            }
        }

        static void answer(HttpListenerContext ctx)
        {
            XmlDocument request = new XmlDocument();
            request.Load(ctx.Request.InputStream);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("s", Soap);
            XmlElement call = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", ns);
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + call.LocalName);
            string body;
            try
            {
                switch (call.LocalName)
                {
                    case "validate":
                        body = validate(call);
                        break;
                    case "getTyota561":
                        body = getTyota561();
                        break;
                    case "getMachzor":
                        body = getMachzor();
                        break;
                    case "getOdds":
                        body = getOdds();
                        break;
                    default:
                        ctx.Response.StatusCode = 404;
                        ctx.Response.Close();
                        return;
                }
            }
            catch (Exception ex)
            {
                // A data file that cannot be read: a SOAP fault, as a web service answers.
                Console.WriteLine(ex);
                ctx.Response.StatusCode = 500;
                body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(ex.Message) + "</faultstring></soap:Fault>";
            }
            byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + Soap
                + "\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + body + "</soap:Body></soap:Envelope>");
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// The licence check: always refused. [0] the customer as asked, [1] error code 1 (no
        /// subscription), [2] "False", [7] the flag "n".
        /// </summary>
        static string validate(XmlElement call)
        {
            string[] reply = { call.FirstChild == null ? "" : call.FirstChild.InnerText, "1", "False", "", "", "", "", "n" };
            StringBuilder sb = new StringBuilder("<validateResponse xmlns=\"" + Tempuri + "\"><validateResult>");
            foreach (string s in reply)
            {
                sb.Append("<string>").Append(System.Security.SecurityElement.Escape(s)).Append("</string>");
            }
            return sb.Append("</validateResult></validateResponse>").ToString();
        }

        /// <summary>
        /// The Winner program: data/winner.xml (a DWinner as DataSet XML), sent as that XML in
        /// UTF-8. It is served as the current program: all its dates move by the whole weeks that
        /// bring its first closing time after now, and its stamp (general.ticks) is the file's
        /// time moved likewise, so an edited file or a new week is a new program.
        /// </summary>
        static string getTyota561()
        {
            string file = Path.Combine(data, "winner.xml");
            DataSet ds = new DataSet();
            ds.ReadXml(file);
            DateTime first = DateTime.MaxValue;
            foreach (DataRow r in ds.Tables["winner"].Rows)
            {
                DateTime close = DateTime.Parse((string)r["closeTime"], CultureInfo.InvariantCulture);
                if (close < first) first = close;
            }
            int weeks = first > DateTime.Now ? 0 : (int)((DateTime.Now - first).TotalDays / 7) + 1;
            string[,] dates = { { "winner", "מועד" }, { "winner", "closeTime" }, { "general", "openTime" }, { "general", "closeTime" }, { "days", "date" } };
            for (int i = 0; i < dates.GetLength(0); i++)
            {
                foreach (DataRow r in ds.Tables[dates[i, 0]].Rows)
                {
                    DateTime d = DateTime.Parse((string)r[dates[i, 1]], CultureInfo.InvariantCulture);
                    r[dates[i, 1]] = d.AddDays(7 * weeks).ToString("yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                }
            }
            ds.Tables["general"].Rows[0]["ticks"] = File.GetLastWriteTime(file).AddDays(7 * weeks).Ticks.ToString();
            MemoryStream ms = new MemoryStream();
            ds.WriteXml(ms);
            return "<getTyota561Response xmlns=\"" + Tempuri + "\"><getTyota561Result>" + Convert.ToBase64String(ms.ToArray())
                + "</getTyota561Result></getTyota561Response>";
        }

        /// <summary>
        /// The round: data/round.xml (a DMachzor as DataSet XML), sent as a web service sends a
        /// DataSet: its schema and a diffgram.
        /// </summary>
        static string getMachzor()
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(data, "round.xml"));
            StringWriter sw = new StringWriter();
            ds.WriteXmlSchema(sw);
            ds.WriteXml(sw, XmlWriteMode.DiffGram);
            // Prefixed, so that the DataSet's elements stay in no namespace.
            return "<t:getMachzorResponse xmlns:t=\"" + Tempuri + "\"><t:getMachzorResult>" + sw.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "")
                + "</t:getMachzorResult></t:getMachzorResponse>";
        }

        /// <summary>
        /// The Toto 16 odds: data/odds.txt, one line per match of the round's toto166 ("home draw
        /// away" in percent; lines starting with # are remarks), sent flat, three per match.
        /// </summary>
        static string getOdds()
        {
            StringBuilder sb = new StringBuilder("<getOddsResponse xmlns=\"" + Tempuri + "\"><getOddsResult>");
            foreach (string line in File.ReadAllLines(Path.Combine(data, "odds.txt")))
            {
                if (line.Trim() == "" || line.StartsWith("#")) continue;
                foreach (string p in line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    sb.Append("<int>").Append(int.Parse(p)).Append("</int>");
                }
            }
            return sb.Append("</getOddsResult></getOddsResponse>").ToString();
        }
    }
}
