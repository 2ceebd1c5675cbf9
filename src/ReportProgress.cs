using System;
using System.Windows.Forms;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Shows the progress of the work of the caller's thread, with a Cancel button
    /// </summary>
    public class ReportProgress : Form
    {
        private ProgressBar progressBar;
        private Button btnCancel;
        private bool cancelled = false;

        /// <summary>
        /// Show the progress; the caller's thread works on and calls ReportProgressStep(), which lets the window live
        /// </summary>
        public ReportProgress(string caption)
        {
            InitializeComponent();
            Text = caption;
            Show();
            Application.DoEvents();
        }

        public void ReportProgressStep()
        {
            progressBar.Value = Math.Min(progressBar.Value + 1, progressBar.Maximum);
            Application.DoEvents();
        }

        public void Finish()
        {
            if (!IsDisposed)
            {
                Close();
            }
        }

        public void Cancel()
        {
            cancelled = true;
            Finish();
        }

        public bool Cancelled
        {
            get
            {
                return cancelled;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancel();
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(260, 23);
            this.progressBar.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(197, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ReportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 72);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ReportProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }
}
