/*
 * Drives the FEgu send window over the Line fixture's serial link and checks what the terminal
 * answers and what it logs. Each test gets a fresh Line and hands its egu to the form under test.
 * The Sender subclass builds one JSON slip per number in the form's range. It frames each slip
 * with setEgu, setId, setSize and setPayLoad in that order, sends it and keeps getResponse's
 * verdict. The second test uses the send helper to spoil single header or payload bytes and reads
 * FEgu.errorMessage after each refusal.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using zennoLin;
using zennoLin.egu_terminal;

namespace WelveRen.Tests
{
    /// <summary>
    /// The send windows' base (FEgu) against the stand-in terminal on a socat pseudo-terminal
    /// pair. The licence gate parks the port every second, so each test hands FEgu an EguNew
    /// whose gate thread it has stopped, with the port opened by the test.
    /// </summary>
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test and calls Dispose after it, so
        /// each test works on its own Line and never shares it.
        /// </summary>
        readonly Line line = new Line(Program.Start(), true);
        readonly EguNew egu;

        public TerminalTests()
        {
            egu = line.egu;
        }

        public void Dispose()
        {
            line.Dispose();
        }

        /// <summary>
        /// Serialized with DataContractJsonSerializer, so each DataMember field name becomes a JSON
        /// key; the first test looks for the "family" key in the traffic mirror.
        /// </summary>
        [DataContract]
        class Slip
        {
            [DataMember] public string family = "DRAW";
            [DataMember] public string type = "TOTO_16_ADDON";
            [DataMember] public Bet[] bet;
            /// <summary>
            /// Sized two because sendTfasim fills indexes 0 and 1 in place, without creating new
            /// elements.
            /// </summary>
            [DataMember] public zennoLin.egu_terminal.Attribute[] attribute = new zennoLin.egu_terminal.Attribute[2];
        }

        [DataContract]
        class Bet
        {
            [DataMember] public string name;
            [DataMember] public Outcome[] outcome = new Outcome[2];
        }

        /// <summary>Sends its range as the send windows do, one slip with i bets per slip number i.</summary>
        class Sender : FEgu
        {
            /// <summary>
            /// Gets one entry per slip sent, in range order, holding getResponse's verdict.
            /// </summary>
            internal List<bool> accepted = new List<bool>();

            /// <summary>
            /// The range is inclusive: tofes0 = 2 and tofes1 = 4 send three slips, with 2, 3 and 4
            /// bets. The finally block ends the session and closes the form even when the loop
            /// stops early or throws, and closing the form is what lets ShowDialog return.
            /// </summary>
            protected override void sendTfasim()
            {
                try
                {
                    for (int i = (int)tofes0.Value; i <= tofes1.Value; i++)
                    {
                        if (cancelled) break;
                        lTofesNum.Text = "טופס מספר " + i;
                        // Percentage of the upper bound rather than of the range: with a range of
                        // 2 to 4, the bar shows 50, 75 and 100.
                        progressBar1.Value = (int)((i / (double)tofes1.Value) * 100);
                        Slip slip = new Slip { bet = new Bet[i] };
                        slip.attribute[0].name = "coupon";
                        slip.attribute[0].type = "TEXT";
                        slip.attribute[0].data = "733";
                        slip.attribute[1].name = "gameIdx";
                        slip.attribute[1].type = "NUMBER";
                        slip.attribute[1].data = 4;
                        for (int b = 0; b < i; b++)
                        {
                            // Bets are named "01", "02" and so on by prefixing a zero, which gives
                            // two digits only while b + 1 stays below 10.
                            slip.bet[b] = new Bet { name = "0" + (b + 1) };
                            slip.bet[b].outcome[0].name = "1";
                            slip.bet[b].outcome[1].name = "3";
                        }
                        MemoryStream stream1 = new MemoryStream();
                        new DataContractJsonSerializer(typeof(Slip)).WriteObject(stream1, slip);
                        byte[] loop = new byte[40000];
                        // The header is filled before the payload, and setSize gets the serialized
                        // length so the size field matches the bytes setPayLoad copies in.
                        setEgu(ref loop);
                        setId(ref loop);
                        setSize(ref loop, (uint)stream1.Length);
                        setPayLoad(ref loop, stream1);
                        // Only the 16-byte header plus the JSON is sent, not the whole 40000-byte
                        // buffer.
                        egu.sendByteArray(loop, 16 + (int)stream1.Length);
                        Thread.Sleep(10);
                        // The second argument is true only for the last slip of the range.
                        accepted.Add(getResponse(i, i == tofes1.Value));
                    }
                }
                finally
                {
                    sendFinished = true;
                    endSessesion();
                    Close();
                }
            }
        }

        [Fact]
        public void TheStartButtonSendsTheRangeAndTheTerminalAcceptsEachSlip()
        {
            // The main window shown with its traffic mirror ticked.
            egu.job.mainF.Show();
            egu.job.mainF.checkShowCom.Checked = true;
            Sender f = new Sender();
            f.egu = egu;
            f.tofes1.Maximum = 5;
            f.tofes0.Value = 2;
            f.tofes1.Value = 4;
            // Opened as the game windows open it; the sending loop closes it when done.
            f.Shown += (s, e) => ((Button)f.Controls["bStart"]).PerformClick();
            f.ShowDialog();
            Assert.True(f.sendFinished);
            Assert.Equal(new[] { true, true, true }, f.accepted.ToArray());
            // The terminal's session summary counts the three slips of the range 2 to 4.
            Assert.True(Program.WaitFor(() => line.heard("session ended, 3 slips accepted"), 5));
            Assert.True(line.heard("slip accepted: DRAW TOTO_16_ADDON, 2 bets"));
            Assert.True(line.heard("slip accepted: DRAW TOTO_16_ADDON, 4 bets"));
            Assert.Equal("", f.errorMessage);
            // Lets queued UI updates reach txtOut and txtIn before they are read.
            Application.DoEvents();
            // txtOut starts with the header's bytes as space-separated decimal numbers and shows
            // the JSON payload one character at a time further on.
            Assert.StartsWith(" 69 71 85 0 ", egu.txtOut.Text);
            Assert.Contains(" \" f a m i l y \" : \" D R A W \"", egu.txtOut.Text);
            Assert.Contains(" E G U", egu.txtIn.Text);
            Assert.Contains(" O K", egu.txtIn.Text);
            egu.job.mainF.Close();
        }

        /// <summary>Builds a frame with the string payload, spoils it, sends it and reads the answer.</summary>
        static bool send(FEgu f, string payLoad, Action<byte[]> spoil)
        {
            byte[] b = new byte[40000];
            f.setEgu(ref b);
            f.setId(ref b);
            f.setSize(ref b, (uint)payLoad.Length);
            f.setPayLoad(ref b, payLoad);
            // Runs after the frame is complete, so it can change any byte, header fields included.
            spoil(b);
            f.egu.sendByteArray(b, 16 + payLoad.Length);
            Thread.Sleep(10);
            return f.getResponse(1, true);
        }

        [Fact]
        public void BrokenFramesAreRefusedWithTheTerminalsReason()
        {
            // A plain FEgu, which has no sendTfasim override; only its framing and getResponse are
            // used.
            FEgu f = new FEgu();
            f.egu = egu;
            string slip = "{\r\n\t\"family\" : \"SPORT\",\r\n\t\"type\" : \"WINNERLINE_A\",\r\n\t\"bet\" : [{\"name\" : \"01\"}]\r\n}";

            // Byte 20 is the fifth payload byte, since the payload starts at offset 16. Flipping
            // its low bit leaves the length intact, so only the checksum check fails.
            Assert.False(send(f, slip, b => b[20] ^= 1));
            Assert.Equal("שגיאת CRC בטופס", f.errorMessage);
            // Byte 1 lies in the leading header bytes written by setEgu and setId, ahead of the
            // size field.
            Assert.False(send(f, slip, b => b[1] = (byte)'X'));
            Assert.Equal("סימן מסגרת שגוי", f.errorMessage);
            // Byte 8 starts the size field; the terminal thread in TotoTests reads the size from
            // offset 8. Raising it makes the header claim one more payload byte than is sent.
            Assert.False(send(f, slip, b => b[8] += 1));
            Assert.Equal("המסגרת קצרה מהאורך שבכותרת", f.errorMessage);
            Assert.False(send(f, slip.Replace("\"family\" : \"SPORT\",", ""), b => { }));
            Assert.Equal("טופס לא תקין: חסר family", f.errorMessage);
            // Dropping the opening brace leaves JSON the terminal cannot parse. Only the message's
            // prefix is checked because the rest carries the parser's own reason.
            Assert.False(send(f, slip.Substring(1), b => { }));
            Assert.StartsWith("טופס לא תקין: ", f.errorMessage);

            // After the refusals, an intact frame is accepted and errorMessage is empty again.
            Assert.True(send(f, slip, b => { }));
            Assert.Equal("", f.errorMessage);
            // Exactly one acceptance is logged, so none of the spoiled frames was taken.
            Assert.Equal(1, line.count("slip accepted: SPORT WINNERLINE_A, 1 bets"));
        }
    }
}
