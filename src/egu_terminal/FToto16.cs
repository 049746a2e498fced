/*
 * A window derived from FEgu that sends a user-chosen range of numbered forms from a Tofes to a
 * terminal through EguNew. The constructor limits both range spinners to 1 through the form count.
 * sendTfasim calls nextTofes on the Tofes before and between sends, builds a TotoSlip.Slip from it
 * each time, serializes the slip to JSON and sends it behind a header. It then waits for a reply,
 * and on failure asks the user whether to abort, retry or skip. It always ends the session and
 * closes the window.
 */
using zennoLin.toto;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace zennoLin.egu_terminal
{
    public class FToto16 : FEgu
    {
        /// <summary>
        /// Shared with every Slip built in sendTfasim, so each nextTofes call changes what the next
        /// slip contains.
        /// </summary>
        private Tofes tofesx;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// designer default conctructor
        /// </summary>
        public FToto16()
        {
            InitializeComponent();
        }

        /// <summary>
        /// main conctructor
        /// </summary>
        /// <param name="tegu">handle for egu class</param>
        /// <param name="tofesx">Tofes class for current game</param>
        /// <param name="name">sender name</param>
        public FToto16(EguNew tegu, Tofes tofesx, string name)
        {
            senderName = name;
            this.tofesx = tofesx;
            egu = tegu;
            InitializeComponent();
            this.Text = FToto.name + " שיגור";
            // If getTofesNum returns 20, both spinners accept 1 to 20, and the defaults of 1 and
            // 20 send every form.
            tofes1.Maximum = tofesx.getTofesNum();
            tofes1.Minimum = 1;
            tofes0.Minimum = 1;
            tofes0.Maximum = tofes1.Maximum;
            tofes0.Value = 1;
            tofes1.Value = tofes1.Maximum;
            tofes0.Update();
            tofes1.Update();
        }

        /// <summary>
        /// main function for sending
        /// </summary>
        protected override void sendTfasim()
        {
            try
            {
                byte[] loop;

                // nextTofes runs tofes0.Value times before the first send; a start of 3 means
                // three calls.
                for (int i = 0; i < tofes0.Value; i++)
                {
                    tofesx.nextTofes();
                }

                for (int i = (int)tofes0.Value; i <= tofes1.Value; i++)
                {
                    // cancelled is checked once per form, so a cancel takes effect before the next
                    // form is sent.
                    if (cancelled) break;
                    tofesNum = i;
                    lTofesNum.Text = "טופס מספר " + i;
                    // For form 5 of an end value of 20, this gives 5 / 20 * 100 = 25 percent.
                    progressBar1.Value = (int)((i / (double)tofes1.Value) * 100);
                    // Each form gets a new zeroed buffer. setEgu, setId and setSize fill its
                    // header, and setPayLoad copies the JSON after it.
                    loop = new byte[40000];
                    setEgu(ref loop);
                    setId(ref loop);
                    TotoSlip.Slip slip = new TotoSlip.Slip(tofesx);

                    var stream1 = new MemoryStream();
                    var writer = System.Runtime.Serialization.Json.JsonReaderWriterFactory.CreateJsonWriter(stream1);
                    System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(TotoSlip.Slip));

                    ser.WriteObject(stream1, slip);

                    setSize(ref loop, (uint)stream1.Length);
                    setPayLoad(ref loop, stream1);

                    // The length sent is 16 header bytes plus the JSON, so a 500-byte payload
                    // sends 516 bytes.
                    egu.sendByteArray(loop, 16 + (int)stream1.Length);
                    System.Threading.Thread.Sleep(10);

                    // The second argument is true only for the last form in the range.
                    if (getResponse(i, i == tofes1.Value))
                    {
                        // The Tofes advances only on success, so Retry resends the same slip.
                        tofesx.nextTofes();
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show(" אירעה תקלה בשליחת טופס" + i + "  " + errorMessage, "תקלת שידור", MessageBoxButtons.AbortRetryIgnore);
                        if (dr.HasFlag(DialogResult.Abort))
                        {
                            return;
                        }
                        if (dr == DialogResult.Retry)
                        {
                            // Decrementing i cancels the loop's increment, so the same form number
                            // is sent again.
                            i--;
                            cancelled = false;
                        }
                        if (dr.HasFlag(DialogResult.Ignore))
                        {
                            cancelled = false;
                            // Ignore moves past the failed form so that the next number gets the
                            // next slip.
                            tofesx.nextTofes();
                        }
                    }
                } //next tofes
            } //try
            catch (Exception e) { MessageBox.Show(e.Message); }
            finally
            {
                // Runs after normal completion, Abort or an exception alike. The session is always
                // ended and the window closed, not disposed: disposing it from this thread would
                // leave the dialog's loop waiting.
                sendFinished = true;
                endSessesion();
                Close();
            }
        }

        /// <summary>
        /// This must be here, it is generated by designer
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This must be here, it is generated by designer
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).BeginInit();
            this.SuspendLayout();
            // 
            // tofes0
            // 
            this.tofes0.Location = new System.Drawing.Point(401, 2);
            // 
            // tofes1
            // 
            this.tofes1.Location = new System.Drawing.Point(217, 2);
            // 
            // lTofesNum
            // 
            this.lTofesNum.Location = new System.Drawing.Point(491, 37);
            this.lTofesNum.Size = new System.Drawing.Size(98, 23);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(217, 38);
            this.progressBar1.Size = new System.Drawing.Size(258, 23);
            // 
            // FToto16
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(601, 69);
            this.Name = "FToto16";
            this.Text = "FToto16";
            ((System.ComponentModel.ISupportInitialize)(this.tofes0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tofes1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
