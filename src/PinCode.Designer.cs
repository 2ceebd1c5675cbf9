namespace SoftProtectPro.Special
{
    partial class PinCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBoxPinCode = new System.Windows.Forms.TextBox();
            this.lblRequest = new System.Windows.Forms.Label();
            this.pnlChangePassword = new System.Windows.Forms.Panel();
            this.txtBoxOldPassword = new System.Windows.Forms.TextBox();
            this.lblOldPassword = new System.Windows.Forms.Label();
            this.btnRefuseFromNewPassword = new System.Windows.Forms.Button();
            this.btnAcceptNewPassword = new System.Windows.Forms.Button();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.txtBoxNewPassword = new System.Windows.Forms.TextBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.linkLblChangePIN = new System.Windows.Forms.LinkLabel();
            this.pnlChangePassword.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(9, 53);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(59, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(74, 53);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtBoxPinCode
            // 
            this.txtBoxPinCode.Location = new System.Drawing.Point(9, 26);
            this.txtBoxPinCode.MaxLength = 4;
            this.txtBoxPinCode.Name = "txtBoxPinCode";
            this.txtBoxPinCode.PasswordChar = '*';
            this.txtBoxPinCode.Size = new System.Drawing.Size(124, 20);
            this.txtBoxPinCode.TabIndex = 1;
            // 
            // lblRequest
            // 
            this.lblRequest.AutoSize = true;
            this.lblRequest.Location = new System.Drawing.Point(6, 7);
            this.lblRequest.Name = "lblRequest";
            this.lblRequest.Size = new System.Drawing.Size(53, 13);
            this.lblRequest.TabIndex = 4;
            this.lblRequest.Text = "Enter PIN";
            // 
            // pnlChangePassword
            // 
            this.pnlChangePassword.Controls.Add(this.txtBoxOldPassword);
            this.pnlChangePassword.Controls.Add(this.lblOldPassword);
            this.pnlChangePassword.Controls.Add(this.btnRefuseFromNewPassword);
            this.pnlChangePassword.Controls.Add(this.btnAcceptNewPassword);
            this.pnlChangePassword.Controls.Add(this.lblNewPassword);
            this.pnlChangePassword.Controls.Add(this.txtBoxNewPassword);
            this.pnlChangePassword.Location = new System.Drawing.Point(150, 2);
            this.pnlChangePassword.Name = "pnlChangePassword";
            this.pnlChangePassword.Size = new System.Drawing.Size(212, 86);
            this.pnlChangePassword.TabIndex = 6;
            // 
            // txtBoxOldPassword
            // 
            this.txtBoxOldPassword.Location = new System.Drawing.Point(9, 18);
            this.txtBoxOldPassword.MaxLength = 4;
            this.txtBoxOldPassword.Name = "txtBoxOldPassword";
            this.txtBoxOldPassword.PasswordChar = '*';
            this.txtBoxOldPassword.Size = new System.Drawing.Size(124, 20);
            this.txtBoxOldPassword.TabIndex = 9;
            // 
            // lblOldPassword
            // 
            this.lblOldPassword.AutoSize = true;
            this.lblOldPassword.Location = new System.Drawing.Point(6, 2);
            this.lblOldPassword.Name = "lblOldPassword";
            this.lblOldPassword.Size = new System.Drawing.Size(97, 13);
            this.lblOldPassword.TabIndex = 8;
            this.lblOldPassword.Text = "Enter old password";
            // 
            // btnRefuseFromNewPassword
            // 
            this.btnRefuseFromNewPassword.Location = new System.Drawing.Point(139, 53);
            this.btnRefuseFromNewPassword.Name = "btnRefuseFromNewPassword";
            this.btnRefuseFromNewPassword.Size = new System.Drawing.Size(59, 23);
            this.btnRefuseFromNewPassword.TabIndex = 7;
            this.btnRefuseFromNewPassword.Text = "Cancel";
            this.btnRefuseFromNewPassword.UseVisualStyleBackColor = true;
            this.btnRefuseFromNewPassword.Click += new System.EventHandler(this.btnRefuseFromNewPassword_Click);
            // 
            // btnAcceptNewPassword
            // 
            this.btnAcceptNewPassword.Location = new System.Drawing.Point(139, 15);
            this.btnAcceptNewPassword.Name = "btnAcceptNewPassword";
            this.btnAcceptNewPassword.Size = new System.Drawing.Size(59, 23);
            this.btnAcceptNewPassword.TabIndex = 6;
            this.btnAcceptNewPassword.Text = "OK";
            this.btnAcceptNewPassword.UseVisualStyleBackColor = true;
            this.btnAcceptNewPassword.Click += new System.EventHandler(this.btnAcceptNewPassword_Click);
            // 
            // lblNewPassword
            // 
            this.lblNewPassword.AutoSize = true;
            this.lblNewPassword.Location = new System.Drawing.Point(6, 39);
            this.lblNewPassword.Name = "lblNewPassword";
            this.lblNewPassword.Size = new System.Drawing.Size(103, 13);
            this.lblNewPassword.TabIndex = 5;
            this.lblNewPassword.Text = "Enter new password";
            // 
            // txtBoxNewPassword
            // 
            this.txtBoxNewPassword.Location = new System.Drawing.Point(9, 55);
            this.txtBoxNewPassword.MaxLength = 4;
            this.txtBoxNewPassword.Name = "txtBoxNewPassword";
            this.txtBoxNewPassword.PasswordChar = '*';
            this.txtBoxNewPassword.Size = new System.Drawing.Size(124, 20);
            this.txtBoxNewPassword.TabIndex = 1;
            // 
            // linkLblChangePIN
            // 
            this.linkLblChangePIN.AutoSize = true;
            this.linkLblChangePIN.Location = new System.Drawing.Point(6, 82);
            this.linkLblChangePIN.Name = "linkLblChangePIN";
            this.linkLblChangePIN.Size = new System.Drawing.Size(63, 13);
            this.linkLblChangePIN.TabIndex = 5;
            this.linkLblChangePIN.TabStop = true;
            this.linkLblChangePIN.Text = "Change PIN";
            this.linkLblChangePIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblChangePIN_LinkClicked);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.linkLblChangePIN);
            this.pnlMain.Controls.Add(this.lblRequest);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnAccept);
            this.pnlMain.Controls.Add(this.txtBoxPinCode);
            this.pnlMain.Location = new System.Drawing.Point(0, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(144, 100);
            this.pnlMain.TabIndex = 7;
            // 
            // PinCode
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(363, 103);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlChangePassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PinCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PinCode_FormClosing);
            this.pnlChangePassword.ResumeLayout(false);
            this.pnlChangePassword.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtBoxPinCode;
        private System.Windows.Forms.Label lblRequest;
        private System.Windows.Forms.Panel pnlChangePassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.TextBox txtBoxNewPassword;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnRefuseFromNewPassword;
        private System.Windows.Forms.Button btnAcceptNewPassword;
        private System.Windows.Forms.TextBox txtBoxOldPassword;
        private System.Windows.Forms.Label lblOldPassword;
        private System.Windows.Forms.LinkLabel linkLblChangePIN;
    }
}
