using System;
using System.Windows.Forms;
using System.Threading;

namespace SoftProtectPro.Special
{
    /// <summary>
    /// Shows the progress of the work of the caller's thread, with a Cancel button
    /// </summary>
    public class ReportProgress : Form
    {
        private Thread showDialog;
        private ProgressBar progressBar;
        private Button btnCancel;
        private System.Windows.Forms.Timer timerRefresh;
        private volatile int steps = 0;
        private volatile bool complete = false;
        private volatile bool cancelled = false;

        public ReportProgress(string caption)
        {
            InitializeComponent();
            Text = caption;

            showDialog = new Thread(() =>
            {
                ShowDialog();
            });
            showDialog.IsBackground = true;
            showDialog.Start();
        }

        public void ReportProgressStep()
        {
            steps++;
        }

        public void Finish()
        {
            complete = true;
        }

        public void Cancel()
        {
            cancelled = true;
            complete = true;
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

        private void ReportProgress_Load(object sender, EventArgs e)
        {
            timerRefresh.Start();
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            progressBar.Value = Math.Min(steps, progressBar.Maximum);
            if (complete)
            {
                timerRefresh.Stop();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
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
            // timerRefresh
            // 
            this.timerRefresh.Interval = 100;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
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
            this.Load += new System.EventHandler(this.ReportProgress_Load);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }
}
