using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace zennoLin.egu_terminal
{
    /// <summary>
    /// Base of the windows that send a range of slips to the lottery terminal (FToto16,
    /// FLine999_561, FMilyoner). The start button runs sendTfasim on a worker thread; the cancel
    /// button sets cancelled, which the sending loop reads.
    /// A frame is a 16-byte header and the payload at offset 16. The header holds four unsigned
    /// 32-bit numbers, least significant byte first: the marker "EGU" and a zero byte (setEgu), the
    /// frame id (setId), the payload length (setSize) and the payload's CRC-32 (setPayLoad).
    /// The terminal answers each frame with a frame of the same form whose id is the one it
    /// answers and whose payload is UTF-8 text: "OK" when it accepted the slip, else the error.
    /// A frame with an empty payload ends the session (endSessesion).
    /// </summary>
    public class FEgu : Form
    {
        protected internal System.Windows.Forms.NumericUpDown tofes0;
        protected internal System.Windows.Forms.NumericUpDown tofes1;
        protected internal System.Windows.Forms.Label lTofesNum;
        protected internal System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.Button bCancel;
        private System.ComponentModel.IContainer components = null;

        protected internal string senderName;
        protected internal EguNew egu;
        protected internal bool cancelled;
        protected internal bool cancelledAccepted;
        protected internal bool sendFinished;
        protected internal string errorMessage = "";
        protected internal int tofesNum;

        private Thread send;
        private uint frameId;

        /// <summary>Seconds the terminal has to begin its answer.</summary>
        private const int answerSeconds = 10;

        public FEgu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends the slips from tofes0 to tofes1. Runs on the worker thread the start button
        /// starts; each send window has its own.
        /// </summary>
        protected virtual void sendTfasim()
        {
        }

        private void bStart_Click(object sender, EventArgs e)
        {
            bStart.Enabled = false;
            tofes0.Enabled = false;
            tofes1.Enabled = false;
            send = new Thread(new ThreadStart(sendTfasim));
            send.IsBackground = true;
            send.Start();
        }

        /// <summary>
        /// Before sending it closes the window; while sending it asks the loop to stop, and the
        /// loop closes the window.
        /// </summary>
        private void bCancel_Click(object sender, EventArgs e)
        {
            if (send == null)
            {
                Close();
            }
            else
            {
                cancelled = true;
            }
        }

        /// <summary>
        /// Starts a frame: drops whatever the terminal sent before (a late answer would be taken
        /// for this frame's) and writes the marker.
        /// </summary>
        protected internal void setEgu(ref byte[] b)
        {
            egu.clearRX();
            b[0] = (byte)'E';
            b[1] = (byte)'G';
            b[2] = (byte)'U';
            b[3] = 0;
        }

        /// <summary>
        /// Gives the frame the next id; the terminal's answer carries it back.
        /// </summary>
        protected internal void setId(ref byte[] b)
        {
            frameId++;
            put(b, 4, frameId);
        }

        protected internal void setSize(ref byte[] b, uint size)
        {
            put(b, 8, size);
        }

        /// <summary>
        /// Copies the stream's whole content to offset 16 and writes its CRC-32.
        /// </summary>
        protected internal void setPayLoad(ref byte[] b, MemoryStream payLoad)
        {
            byte[] p = payLoad.ToArray();
            Array.Copy(p, 0, b, 16, p.Length);
            put(b, 12, egu.getSunCrc32(p));
        }

        /// <summary>
        /// One byte per character (the callers give the length as the string's), at offset 16,
        /// and its CRC-32.
        /// </summary>
        protected internal void setPayLoad(ref byte[] b, string payLoad)
        {
            byte[] p = Encoding.ASCII.GetBytes(payLoad);
            Array.Copy(p, 0, b, 16, p.Length);
            put(b, 12, egu.getSunCrc32(p));
        }

        private static void put(byte[] b, int at, uint v)
        {
            for (int i = 0; i < 4; i++)
            {
                b[at + i] = (byte)(v >> (8 * i));
            }
        }

        private static bool isMarker(byte[] b)
        {
            return b[0] == 'E' && b[1] == 'G' && b[2] == 'U' && b[3] == 0;
        }

        /// <summary>
        /// Reads the terminal's answer to the frame just sent for slip number slip. True when it
        /// accepted it; otherwise errorMessage holds the terminal's error text, or why no answer
        /// could be read. isLast tells the last slip of the range; its answer is read the same way.
        /// </summary>
        protected internal bool getResponse(int slip, bool isLast)
        {
            errorMessage = "";
            if (!egu.waitEgu(answerSeconds))
            {
                errorMessage = "המסוף לא ענה על טופס " + slip;
                return false;
            }
            byte[] head = egu.readByteArray(16);
            if (!isMarker(head))
            {
                // Its length cannot be trusted, so the rest is dropped.
                egu.clearRX();
                errorMessage = "תשובה לא תקינה מהמסוף";
                return false;
            }
            byte[] text = egu.readByteArray((int)BitConverter.ToUInt32(head, 8));
            if (BitConverter.ToUInt32(head, 4) != frameId || BitConverter.ToUInt32(head, 12) != egu.getSunCrc32(text))
            {
                errorMessage = "תשובה לא תקינה מהמסוף";
                return false;
            }
            string answer = Encoding.UTF8.GetString(text);
            if (answer == "OK")
            {
                return true;
            }
            errorMessage = answer;
            return false;
        }

        /// <summary>
        /// Tells the terminal the session is over: a frame with an empty payload, whose answer is
        /// read and dropped. It is called on every way out of the sending loop, also after the
        /// port failed or was parked, so a failure here is no more than that.
        /// </summary>
        protected internal void endSessesion()
        {
            try
            {
                byte[] b = new byte[16];
                setEgu(ref b);
                setId(ref b);
                setSize(ref b, 0);
                setPayLoad(ref b, "");
                egu.sendByteArray(b, 16);
                if (egu.waitEgu(1))
                {
                    egu.readByteArray();
                }
            }
            catch (Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tofes0 = new System.Windows.Forms.NumericUpDown();
            this.tofes1 = new System.Windows.Forms.NumericUpDown();
            this.lTofesNum = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.bStart = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).BeginInit();
            this.SuspendLayout();
            // 
            // tofes0
            // 
            this.tofes0.Location = new System.Drawing.Point(401, 4);
            this.tofes0.Name = "tofes0";
            this.tofes0.Size = new System.Drawing.Size(120, 20);
            this.tofes0.TabIndex = 0;
            // 
            // tofes1
            // 
            this.tofes1.Location = new System.Drawing.Point(217, 4);
            this.tofes1.Name = "tofes1";
            this.tofes1.Size = new System.Drawing.Size(120, 20);
            this.tofes1.TabIndex = 1;
            // 
            // lTofesNum
            // 
            this.lTofesNum.Location = new System.Drawing.Point(491, 37);
            this.lTofesNum.Name = "lTofesNum";
            this.lTofesNum.Size = new System.Drawing.Size(98, 23);
            this.lTofesNum.TabIndex = 6;
            this.lTofesNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(217, 38);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(258, 23);
            this.progressBar1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(527, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "מטופס";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(343, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "עד טופס";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bStart
            // 
            this.bStart.Location = new System.Drawing.Point(111, 3);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(90, 23);
            this.bStart.TabIndex = 2;
            this.bStart.Text = "שגר";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(111, 38);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(90, 23);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "ביטול";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // FEgu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 69);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lTofesNum);
            this.Controls.Add(this.tofes1);
            this.Controls.Add(this.tofes0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FEgu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "שיגור";
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
