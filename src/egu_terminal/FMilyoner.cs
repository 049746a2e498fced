/*
 * Runs on the worker thread that FEgu starts. It takes the slips before the range from tofesx
 * without sending them. It then frames each slip as JSON and waits for the terminal's answer
 * before taking the next. A failed answer asks the user to abort, resend or skip. However the loop
 * ends, finally ends the session and closes the window.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace zennoLin.egu_terminal
{
    /// <summary>
    /// Send window for the Millionaire: sends each slip of the chosen range of a lotto Tofes to
    /// the terminal as a JSON slip whose bets are the slip's lines.
    /// </summary>
    public class FMilyoner : FEgu
    {
        /// <summary>
        /// Read in order: each nextTofes call takes the next slip's lines, and null means none are
        /// left.
        /// </summary>
        private lotto.Tofes tofesx;
        private System.ComponentModel.IContainer components = null;

        public FMilyoner(EguNew tegu, lotto.Tofes tofesx, string name)
        {
            senderName = name;
            this.tofesx = tofesx;
            egu = tegu;
            InitializeComponent();
            // Both bounds run from 1 to the slip count, and the range starts as all slips.
            tofes1.Maximum = tofesx.getTofesNum();
            tofes1.Minimum = 1;
            tofes0.Minimum = 1;
            tofes0.Maximum = tofes1.Maximum;
            tofes0.Value = 1;
            tofes1.Value = tofes1.Maximum;
        }

        protected override void sendTfasim()
        {
            try
            {
                // Slips before the start of the range are taken and not sent.
                for (int i = 1; i < tofes0.Value; i++)
                {
                    tofesx.nextTofes();
                }
                byte[][] lines = tofesx.nextTofes();
                // The null check ends the loop early when tofesx runs out before tofes1.
                for (int i = (int)tofes0.Value; i <= tofes1.Value && lines != null; i++)
                {
                    // Set by the cancel button on the UI thread and read once per slip, before
                    // that slip is sent.
                    if (cancelled) break;
                    tofesNum = i;
                    lTofesNum.Text = "טופס מספר " + i;
                    // The percentage is of tofes1, not of the range: with tofes1 = 200, slip 50
                    // shows 25.
                    progressBar1.Value = (int)((i / (double)tofes1.Value) * 100);
                    // The header and the JSON must fit in these 40000 bytes; a longer payload
                    // makes Array.Copy throw, and the catch below reports it.
                    byte[] loop = new byte[40000];
                    setEgu(ref loop);
                    setId(ref loop);
                    MemoryStream stream1 = new MemoryStream();
                    new DataContractJsonSerializer(typeof(milyoner_slip.Slip)).WriteObject(stream1, new milyoner_slip.Slip(lines));
                    setSize(ref loop, (uint)stream1.Length);
                    setPayLoad(ref loop, stream1);
                    egu.sendByteArray(loop, 16 + (int)stream1.Length);
                    System.Threading.Thread.Sleep(10);

                    if (getResponse(i, i == tofes1.Value))
                    {
                        lines = tofesx.nextTofes();
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(" אירעה תקלה בשליחת טופס" + i + "  " + errorMessage, "תקלת שידור", MessageBoxButtons.AbortRetryIgnore);
                        if (dr == DialogResult.Abort)
                        {
                            return;
                        }
                        if (dr == DialogResult.Retry)
                        {
                            // The same slip's lines are sent again under the same number.
                            i--;
                            // Clearing cancelled drops a cancel pressed while the dialog was open.
                            cancelled = false;
                        }
                        if (dr == DialogResult.Ignore)
                        {
                            cancelled = false;
                            // Ignore moves on without resending: the failed slip's lines are
                            // replaced by the next slip's.
                            lines = tofesx.nextTofes();
                        }
                    }
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
            finally
            {
                // The window is closed, not disposed: disposing it from this thread would leave the
                // dialog's loop waiting.
                sendFinished = true;
                endSessesion();
                Close();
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

        /// <summary>
        /// Only size and title are set here; the controls already exist, built by FEgu's
        /// constructor, which runs first.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).BeginInit();
            this.SuspendLayout();
            // 
            // FMilyoner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 69);
            this.Name = "FMilyoner";
            this.Text = "מיליונר שיגור";
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
