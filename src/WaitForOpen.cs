/*
 * Waiting window that shows itself as soon as it is constructed. The constructor starts one
 * background thread that writes the time elapsed since construction into lblTime every 100 ms. A
 * second background STA thread runs ShowDialog, so the caller's thread continues at once. Closing
 * the window aborts the timer thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SoftProtectPro.Special
{
    public class WaitForOpen : Form
    {
        private Thread reportTime;
        private Thread showDialog;
        private Label lblText;
        private Label lblTime;

        public WaitForOpen()
        {
            InitializeComponent();
            DateTime startWaiting = DateTime.Now;
            reportTime = new System.Threading.Thread(() =>
                {
                    while (true)
                    {
                        // BeginInvoke needs a window handle, so updates are skipped until the
                        // dialog thread has created one. Each update then runs on that dialog
                        // thread.
                        if (IsHandleCreated)
                            BeginInvoke(new MethodInvoker(() => lblTime.Text = "Time left: " + (DateTime.Now - startWaiting).ToString()));
                        Thread.Sleep(100);
                    }
                });
            reportTime.IsBackground = true;
            reportTime.Start();

            showDialog = new Thread(() => 
                { 
                    ShowDialog(); 
                });
            showDialog.IsBackground = true;
            // Windows Forms controls expect a single-threaded apartment thread. Background status
            // lets the process exit while the dialog is still open.
            showDialog.SetApartmentState(ApartmentState.STA);
            showDialog.Start();
        }

        public WaitForOpen(string waitingReason)
        {
            InitializeComponent();
            
            // The given reason replaces the default message before either thread starts.
            lblText.Text = waitingReason;

            DateTime startWaiting = DateTime.Now;
            reportTime = new System.Threading.Thread(() =>
            {
                while (true)
                {
                    if (IsHandleCreated)
                        BeginInvoke(new MethodInvoker(() => lblTime.Text = "Time left: " + (DateTime.Now - startWaiting).ToString()));
                    Thread.Sleep(100);
                }
            });
            reportTime.IsBackground = true;
            reportTime.Start();

            showDialog = new Thread(() =>
            {
                ShowDialog();
            });
            showDialog.IsBackground = true;
            showDialog.SetApartmentState(ApartmentState.STA);
            showDialog.Start();
        }

        /// <summary>
        /// A ThreadStateException from Abort is logged through Logger and written to the log file
        /// at once. If that write fails, the closing handler throws an exception.
        /// </summary>
        private void WaitForOpen_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (reportTime != null)
                {
                    reportTime.Abort();
                }
            }
            catch (System.Threading.ThreadStateException ex)
            {
                Logger.Add("WaitForOpen logging:\\\\ ");
                Logger.LogException(ex.Message);
                if (!Logger.writeToFile())
                {
                    throw new Exception("Can't write to log file.");
                }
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
            this.lblText = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(6, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(247, 13);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "File is using by another program now. Please wait...";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(12, 35);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(50, 13);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "Time left:";
            // 
            // WaitForOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(259, 63);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForOpen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Waiting";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitForOpen_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
    }
}
