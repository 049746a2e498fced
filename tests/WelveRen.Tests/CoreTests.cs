/*
 * Runs the program's core pieces under xUnit on Mono: the counter files and the state the clock
 * reaches after start-up, the terminal's CRC-32, the serial port chooser and the terminal read,
 * the refusal of a second running copy, and the print set-up window's image marking. Private
 * handlers and fields are reached through reflection, and a handler is called with the form itself
 * as sender. Some tests drive outside tools: socat makes a pseudo-terminal and xdotool clicks a
 * message box. Program.Start, Program.WaitFor and Program.NewFolder give each test its main
 * window, a polling wait with a limit, and a new folder to write files into.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using zennoLin;

namespace WelveRen.Tests
{
    public class CoreTests
    {
        [Fact]
        public void LicenceRefusalClosesTheGates()
        {
            Form1 f1 = Program.Start();
            // Polls until getErr no longer returns -99. It then expects error 1, the getN flag
            // set, the form not ok, and the counter at 724. That is the same value the counter
            // test sees when its two files disagree.
            Assert.True(Program.WaitFor(() => f1.clock.getErr() != -99, 15));
            Assert.Equal(1, f1.clock.getErr());
            Assert.True(f1.clock.getN());
            Assert.False(f1.isOk());
            Assert.Equal(724UL, f1.clock.getCounter());
        }

        /// <summary>
        /// Writes relative to the current folder, so the counter test calls Program.NewFolder
        /// before writing.
        /// </summary>
        static void write(string file, string text)
        {
            File.WriteAllText(file, text);
        }

        [Fact]
        public void CounterFilesRoundTripAndAMismatchRestartsAt721()
        {
            Form1 f1 = new Form1();
            Program.NewFolder();
            // absa.klf holds the counter and asba.klf the same digits reversed. While the two
            // agree, the clock reports 103, three above the stored 100, and the label still shows
            // the stored 100.
            write("absa.klf", "100");
            write("asba.klf", "001");
            ClockWise c = new ClockWise(f1);
            Assert.Equal(103UL, c.getCounter());
            Assert.Equal("100", f1.lCounter.Text);

            foreach (string m in new[] { "asCode", "codeAs" })
            {
                // asCode and codeAs are private, so reflection calls them. Together they store the
                // raised count: 103, and 301, its digits reversed. A new clock then reports 106.
                typeof(ClockWise).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, null);
            }
            Assert.Equal("103", File.ReadAllText("absa.klf"));
            Assert.Equal("301", File.ReadAllText("asba.klf"));
            Assert.Equal(106UL, new ClockWise(f1).getCounter());

            // If the reversed copy no longer matches (302 against 103), or if it is gone, the
            // clock reports 724 instead.
            write("asba.klf", "302");
            Assert.Equal(724UL, new ClockWise(f1).getCounter());
            File.Delete("asba.klf");
            Assert.Equal(724UL, new ClockWise(f1).getCounter());
        }

        [Fact]
        public void TerminalCrcIsTheCommonCrc32()
        {
            Form1 f1 = Program.Start();
            // 0xCBF43926 is the standard CRC-32 check value for the ASCII digits 1 to 9. Empty
            // input gives 0, because the all-ones start value is XORed out again.
            Assert.Equal(0xCBF43926u, f1.egu0.getSunCrc32(Encoding.ASCII.GetBytes("123456789")));
            Assert.Equal(0u, f1.egu0.getSunCrc32(new byte[0]));
        }

        [Fact]
        public void ThePortChooserOpensADevicePathByItsNumber()
        {
            // socat joins two pseudo-terminals and links one of them at /dev/ttyS9, so the chooser
            // has a real device at index 9 without hardware. The wait covers socat's start-up.
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=/dev/ttyS9 pty,raw,echo=0"))
            {
                try
                {
                    Assert.True(Program.WaitFor(() => File.Exists("/dev/ttyS9"), 5));
                    Form1 f1 = Program.Start();
                    // The chooser's items are indexed by port number, so item 9 is the path of
                    // port 9.
                    Assert.Equal("/dev/ttyS9", f1.comboBox1.Items[9]);
                    f1.intern = true;
                    // The selection is made while intern is set, and the flag is cleared before
                    // setCom. After that, wCom and the selection must both be at 9.
                    f1.comboBox1.SelectedIndex = 9;
                    f1.intern = false;
                    f1.egu0.setCom();
                    Assert.Equal(9, f1.egu0.wCom);
                    Assert.Equal(9, f1.comboBox1.SelectedIndex);
                }
                finally
                {
                    socat.Kill();
                    // The link is deleted as well as socat killed, so a later run's File.Exists
                    // wait cannot pass on a leftover path.
                    File.Delete("/dev/ttyS9");
                }
            }
        }

        [Fact]
        public void ReadingTheTerminalsPendingBytesTakesThemAll()
        {
            // Shown, as the program shows it: the in box mirrors what is read.
            Form1 f1 = Program.Start();
            f1.Show();
            // The test writes on the port named by line.term and reads through line.egu, so the
            // bytes written arrive at egu's serialPort1.
            using (Line line = new Line(f1, false))
            using (SerialPort t = new SerialPort(line.term, 115200, Parity.None, 8, StopBits.One))
            {
                t.Open();
                byte[] sent = new byte[5000];
                // The 5000 bytes cycle through a to z, so sent[27] is 'b'. A dropped or repeated
                // block breaks the equality.
                for (int i = 0; i < sent.Length; i++) sent[i] = (byte)('a' + i % 26);
                t.Write(sent, 0, sent.Length);
                // Reading starts once more than 4000 bytes are pending, while the rest may still
                // be arriving. The equality then needs readByteArray to return all 5000, not only
                // what was pending when it was called.
                Assert.True(Program.WaitFor(() => line.egu.serialPort1.BytesToRead > 4000, 5));
                Assert.Equal(sent, line.egu.readByteArray());
            }
            f1.Close();
        }

        [Fact]
        public void AnsweringNoToASecondCopyLeavesTheFirstRunning()
        {
            // Mono names another process after its executable, so both copies run on a copy of
            // mono named WelveRen, as stsrt.Main looks for them.
            string exe = typeof(Form1).Assembly.Location;
            string dir = Program.NewFolder();
            // The copied mono binary takes the executable's name, so both processes carry that
            // name. The assembly path is quoted in case it holds spaces.
            string mono = Path.Combine(dir, "WelveRen");
            File.Copy("/usr/bin/mono-sgen", mono);
            Process.Start("chmod", "+x " + mono).WaitForExit();
            ProcessStartInfo start = new ProcessStartInfo(mono, "\"" + exe + "\"") { WorkingDirectory = dir, UseShellExecute = false };
            Process first = Process.Start(start);
            Process second = null;
            try
            {
                // The first copy gets a second to start, so it is already running when the second
                // is launched.
                System.Threading.Thread.Sleep(1000);
                second = Process.Start(start);
                string no = "";
                // xdotool prints one window id per line for windows titled exactly No, and prints
                // nothing when none match. The wait ends once such a window exists.
                Assert.True(Program.WaitFor(() => (no = xdotool("search --name ^No$")) != "", 30));
                // The box may take clicks only once it is drawn.
                for (int i = 0; i < 10 && !second.HasExited; i++)
                {
                    // Only the first matching window is clicked, at 5,5 inside it. There are up to
                    // ten tries of two seconds each, and the loop stops as soon as the second copy
                    // exits.
                    xdotool("mousemove --window " + no.Split('\n')[0] + " 5 5 click 1");
                    second.WaitForExit(2000);
                }
                // Answering No must end the second copy while the first keeps running.
                Assert.True(second.HasExited);
                Assert.False(first.HasExited);
            }
            finally
            {
                // Both copies are killed here whatever the asserts found, so no copy is left on
                // the display.
                if (second != null && !second.HasExited) second.Kill();
                if (!first.HasExited) first.Kill();
            }
        }

        static string xdotool(string args)
        {
            // All output is read before WaitForExit, because waiting first can hang once the
            // redirected pipe fills. The trimmed text is empty when xdotool prints nothing.
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return o.Trim();
        }

        [Fact]
        public void SetUpPrintLoadsRotatesAndMarksAClickedCell()
        {
            Program.NewFolder();
            // A slip-like image, shaped unlike the box: white, with a black grid every 20 pixels.
            using (Bitmap b = new Bitmap(400, 810))
            {
                // Lines fall on multiples of 20 in x and y. So the cell with corners (100,100) and
                // (120,120) is white inside, and x = 399 and y = 809 carry no line.
                for (int x = 0; x < 400; x++)
                    for (int y = 0; y < 810; y++)
                        b.SetPixel(x, y, x % 20 == 0 || y % 20 == 0 ? Color.Black : Color.White);
                b.Save("slip.bmp", System.Drawing.Imaging.ImageFormat.Bmp);
            }
            zennoLin.Print.FSetUpPrint f = new zennoLin.Print.FSetUpPrint();
            f.Show();
            Application.DoEvents();
            // pictureBox1 is found by its control name. The handlers below are private and are run
            // through invoke.
            PictureBox box = (PictureBox)f.Controls["pictureBox1"];
            // Turned before any load, the 16 x 16 blank opening image is still stretched over the box:
            // a click an eighth of the way across lands on pixel (2, 8), the X (no grid: where clicked) around it.
            invoke(f, "toolStripRotate_Click", EventArgs.Empty);
            invoke(f, "pictureBox1_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, box.Width / 8 + 2, box.Height / 2, 0));
            Assert.Equal(Color.Black.ToArgb(), ((Bitmap)box.Image).GetPixel(3, 9).ToArgb());
            // LoadForm is the window's private open dialog. Its file name is set directly and its
            // FileOk handler run, so no dialog is shown.
            FieldInfo loadForm = typeof(zennoLin.Print.FSetUpPrint).GetField("LoadForm", BindingFlags.NonPublic | BindingFlags.Instance);
            OpenFileDialog d = (OpenFileDialog)loadForm.GetValue(f);
            d.FileName = Path.GetFullPath("slip.bmp");
            invoke(f, "LoadForm_FileOk", new System.ComponentModel.CancelEventArgs());
            // The loaded slip replaces the blank image at its own 400-pixel width.
            Assert.Equal(400, box.Image.Width);

            // A click on the centre of the cell whose corners are (100,100) and (120,120), where
            // Zoom shows it: scaled by one factor and centred.
            clickZoomed(f, box, 110, 110);
            Bitmap marked = (Bitmap)box.Image;
            Assert.Equal(Color.Black.ToArgb(), marked.GetPixel(108, 108).ToArgb());
            Assert.Equal(Color.White.ToArgb(), marked.GetPixel(105, 115).ToArgb());
            // The last column of cells has no line on its right, and the X reaches past the edge.
            clickZoomed(f, box, 397, 110);
            Assert.Equal(Color.Black.ToArgb(), marked.GetPixel(397, 111).ToArgb());

            // Turned a quarter, the image is 810 x 400 with its upright lines at x = 9, 29, ...
            invoke(f, "toolStripRotate_Click", EventArgs.Empty);
            Assert.Equal(810, box.Image.Width);
            clickZoomed(f, box, 119, 110);
            marked = (Bitmap)box.Image;
            Assert.Equal(Color.Black.ToArgb(), marked.GetPixel(117, 108).ToArgb());
            Assert.Equal(Color.White.ToArgb(), marked.GetPixel(114, 115).ToArgb());
            // The bottom row of cells has no line below it.
            clickZoomed(f, box, 119, 393);
            Assert.Equal(Color.Black.ToArgb(), marked.GetPixel(120, 394).ToArgb());
            // A wider window shows the image elsewhere; a click still marks the cell under it.
            f.Width += 200;
            Application.DoEvents();
            clickZoomed(f, box, 159, 150);
            Assert.Equal(Color.Black.ToArgb(), marked.GetPixel(157, 148).ToArgb());
            f.Close();
        }

        static void clickZoomed(Form f, PictureBox box, int x, int y)
        {
            // Maps a point of the image to the box point where Zoom shows it. s is the larger of
            // the two size ratios, so the whole image fits, and left and top centre it. With a 400
            // by 810 image in a 400 by 405 box, s is 2 and the image is drawn 200 wide from left
            // 100. Image point (110,110) then becomes box point (155,55).
            double s = Math.Max((double)box.Image.Width / box.Width, (double)box.Image.Height / box.Height);
            int left = (int)((box.Width - box.Image.Width / s) / 2), top = (int)((box.Height - box.Image.Height / s) / 2);
            invoke(f, "pictureBox1_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)(x / s) + left, (int)(y / s) + top, 0));
        }

        static void invoke(object o, string name, params object[] args)
        {
            // Passes the form itself as sender, ahead of the event arguments. System.Linq is not
            // imported here, so Concat is the extension below, which gives the object[] that
            // Invoke takes.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new[] { o }.Concat(args));
        }
    }

    static class ArrayExtensions
    {
        internal static object[] Concat(this object[] a, object[] b)
        {
            // Copies a, then b, into a new array, leaving both inputs as they were.
            object[] r = new object[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }
    }
}
