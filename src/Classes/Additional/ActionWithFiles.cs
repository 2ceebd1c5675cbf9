using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace SoftProtectPro.Additional
{
    public class ActionWithFiles : Form
    {
        /// <summary>
        /// Path to an old file (In the compored folder)
        /// </summary>
        private string oldFile;
        
        /// <summary>
        /// Path to a new file (In the source folder)
        /// </summary>
        private string newFile;

        /// <summary>
        /// A variable to test what button was clicked.
        /// </summary>
        private bool btnReplaceOldWithNewClicked = false;
        private bool btnRenameOldFileClicked = false;
        private bool btnRenameNewFileClicked = false;
        

        /// <summary>
        /// Main constructor
        /// </summary>
        /// <param name="oldFilePath"></param>
        /// <param name="newFilePath"></param>
        public ActionWithFiles(string oldFilePath, string newFilePath)
        {
            InitializeComponent();
            setPnlEnterName(false, false);

            this.AutoSize = true;
            this.Height = pnlMain.Height;

            oldFile = oldFilePath;
            newFile = newFilePath;
        }

        #region Btns action

        /// <summary>
        /// Replaces an old file with a new one.
        /// </summary>
        private void btnReplaceOldWithNew_Click(object sender, EventArgs e)
        {
            btnReplaceOldWithNewClicked = true;
            oldFile = newFile;
            Close();
        }

        /// <summary>
        /// Renames an old file.
        /// </summary>
        private void btnRenameOldFile_Click(object sender, EventArgs e)
        {
            if (!pnlEnterName.Visible)
            {
                btnRenameOldFileClicked = true;
                btnRenameNewFileClicked = false;
                lblInfoAboutAction.Text += " in the destination folder";
                setPnlEnterName(true, true);
            }
            else
            {
                btnRenameOldFileClicked = false;
                lblInfoAboutAction.Text = "Enter new name of the file";
                setPnlEnterName(false, false);
                this.AutoSize = true;
                this.Height = pnlMain.Height;
            }
        }

        /// <summary>
        /// Renames a new file.
        /// </summary>
        private void btnRenameNewFile_Click(object sender, EventArgs e)
        {
            if (!pnlEnterName.Visible)
            {
                btnRenameNewFileClicked = true;
                btnRenameOldFileClicked = false;

                lblInfoAboutAction.Text += " you are using";
                setPnlEnterName(true, true);
            }
            else
            {
                btnRenameNewFileClicked = false;
                lblInfoAboutAction.Text = "Enter new name of the file";
                setPnlEnterName(false, false);
                this.AutoSize = true;
                this.Height = pnlMain.Height;
            }
        }

        /// <summary>
        /// Closes the form
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            btnReplaceOldWithNewClicked = btnRenameOldFileClicked = btnRenameNewFileClicked = false;

            this.Close();
        }

        /// <summary>
        /// Sets new name to a file
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (txtBoxName.Text.Length > 0)
            {
                if (this.btnRenameOldFileClicked)
                {
                    if (oldFile == txtBoxName.Text)
                    {
                        MessageBox.Show("New name is the same as previous.\nChange it, please.",
                            "Notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        oldFile = txtBoxName.Text;
                        this.Close();
                    }
                }

                else if (btnRenameNewFileClicked)
                {
                    if (newFile == txtBoxName.Text)
                    {
                        MessageBox.Show("New name is the same as previous.\nChange it, please.",
                            "Notification", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        newFile = txtBoxName.Text;
                        this.Close();
                    }
                }

            }
            else
            {
                MessageBox.Show("Enter new name please.");
            }
        }

        /// <summary>
        /// Refuses entering the name of a file
        /// </summary>
        private void btnRefuse_Click(object sender, EventArgs e)
        {
            if (btnRenameOldFileClicked)
            {
                btnRenameOldFile_Click(sender, e);
            }
            else if (btnRenameNewFileClicked)
            {
                btnRenameNewFile_Click(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Enbles/disables and makes a panel visible/invisible
        /// </summary>
        /// <param name="enabled">Is the panel enabled.</param>
        /// <param name="visible">Is the panel visible.</param>
        private void setPnlEnterName(bool enabled, bool visible)
        {
            this.pnlEnterName.Enabled = enabled;
            this.pnlEnterName.Visible = visible;
            this.txtBoxName.Text = String.Empty;
        }

        #region Properties
        /// <summary>
        /// Gets path to an old file
        /// </summary>
        public string OldFile
        {
            get { return oldFile; }
        }

        /// <summary>
        /// Gets path to a new file
        /// </summary>
        public string NewFile
        {
            get { return newFile; }
        }

        /// <summary>
        /// Gets this variable to determine what button was clicked.
        /// </summary>
        public bool ReplaceOldWithNew
        {
            get { return btnReplaceOldWithNewClicked; }
        }

        public bool RenameOldFile
        {
            get { return btnRenameOldFileClicked; }
        }

        public bool RenameNewFile
        {
            get { return btnRenameNewFileClicked; }
        }
        #endregion


        #region Designer generated code

        private Button btnReplaceOldWithNew;
        private Button btnRenameOldFile;
        private Button btnRenameNewFile;
        private Label lblNotification;
        private Panel pnlMain;
        private Button btnCancel;
        private Panel pnlEnterName;
        private Button btnRefuse;
        private Button btnAccept;
        private TextBox txtBoxName;
        private Label lblInfoAboutAction;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionWithFiles));
            this.btnReplaceOldWithNew = new System.Windows.Forms.Button();
            this.btnRenameOldFile = new System.Windows.Forms.Button();
            this.btnRenameNewFile = new System.Windows.Forms.Button();
            this.lblNotification = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlEnterName = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtBoxName = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnRefuse = new System.Windows.Forms.Button();
            this.lblInfoAboutAction = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlEnterName.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReplaceOldWithNew
            // 
            this.btnReplaceOldWithNew.BackColor = System.Drawing.SystemColors.Control;
            this.btnReplaceOldWithNew.FlatAppearance.BorderSize = 0;
            this.btnReplaceOldWithNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReplaceOldWithNew.Location = new System.Drawing.Point(2, 38);
            this.btnReplaceOldWithNew.Name = "btnReplaceOldWithNew";
            this.btnReplaceOldWithNew.Size = new System.Drawing.Size(287, 34);
            this.btnReplaceOldWithNew.TabIndex = 6;
            this.btnReplaceOldWithNew.Text = "Replace the file in the destination folder with the file you are copying";
            this.btnReplaceOldWithNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplaceOldWithNew.UseVisualStyleBackColor = false;
            this.btnReplaceOldWithNew.Click += new System.EventHandler(this.btnReplaceOldWithNew_Click);
            // 
            // btnRenameOldFile
            // 
            this.btnRenameOldFile.FlatAppearance.BorderSize = 0;
            this.btnRenameOldFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameOldFile.Location = new System.Drawing.Point(2, 78);
            this.btnRenameOldFile.Name = "btnRenameOldFile";
            this.btnRenameOldFile.Size = new System.Drawing.Size(287, 34);
            this.btnRenameOldFile.TabIndex = 7;
            this.btnRenameOldFile.Text = "Rename the file in the destination folder";
            this.btnRenameOldFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRenameOldFile.UseVisualStyleBackColor = true;
            this.btnRenameOldFile.Click += new System.EventHandler(this.btnRenameOldFile_Click);
            // 
            // btnRenameNewFile
            // 
            this.btnRenameNewFile.FlatAppearance.BorderSize = 0;
            this.btnRenameNewFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRenameNewFile.Location = new System.Drawing.Point(2, 118);
            this.btnRenameNewFile.Name = "btnRenameNewFile";
            this.btnRenameNewFile.Size = new System.Drawing.Size(287, 34);
            this.btnRenameNewFile.TabIndex = 8;
            this.btnRenameNewFile.Text = "Rename the file you are copying";
            this.btnRenameNewFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRenameNewFile.UseVisualStyleBackColor = true;
            this.btnRenameNewFile.Click += new System.EventHandler(this.btnRenameNewFile_Click);
            // 
            // lblNotification
            // 
            this.lblNotification.AutoSize = true;
            this.lblNotification.Location = new System.Drawing.Point(8, 6);
            this.lblNotification.Name = "lblNotification";
            this.lblNotification.Size = new System.Drawing.Size(274, 13);
            this.lblNotification.TabIndex = 9;
            this.lblNotification.Text = "There is already a file with the same name in this location";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.btnRenameOldFile);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.lblNotification);
            this.pnlMain.Controls.Add(this.btnRenameNewFile);
            this.pnlMain.Controls.Add(this.btnReplaceOldWithNew);
            this.pnlMain.Location = new System.Drawing.Point(0, 3);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(291, 196);
            this.pnlMain.TabIndex = 10;
            // 
            // pnlEnterName
            // 
            this.pnlEnterName.Controls.Add(this.lblInfoAboutAction);
            this.pnlEnterName.Controls.Add(this.btnAccept);
            this.pnlEnterName.Controls.Add(this.btnRefuse);
            this.pnlEnterName.Controls.Add(this.txtBoxName);
            this.pnlEnterName.Location = new System.Drawing.Point(0, 201);
            this.pnlEnterName.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEnterName.Name = "pnlEnterName";
            this.pnlEnterName.Size = new System.Drawing.Size(291, 96);
            this.pnlEnterName.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(1, 158);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(288, 34);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtBoxName
            // 
            this.txtBoxName.Location = new System.Drawing.Point(11, 33);
            this.txtBoxName.Name = "txtBoxName";
            this.txtBoxName.Size = new System.Drawing.Size(271, 20);
            this.txtBoxName.TabIndex = 0;
            // 
            // btnAccept
            // 
            this.btnAccept.FlatAppearance.BorderSize = 0;
            this.btnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAccept.Location = new System.Drawing.Point(2, 59);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(142, 34);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnRefuse
            // 
            this.btnRefuse.FlatAppearance.BorderSize = 0;
            this.btnRefuse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefuse.Location = new System.Drawing.Point(147, 59);
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.Size = new System.Drawing.Size(142, 34);
            this.btnRefuse.TabIndex = 3;
            this.btnRefuse.Text = "Refuse";
            this.btnRefuse.UseVisualStyleBackColor = true;
            this.btnRefuse.Click += new System.EventHandler(this.btnRefuse_Click);
            // 
            // lblInfoAboutAction
            // 
            this.lblInfoAboutAction.AutoSize = true;
            this.lblInfoAboutAction.Location = new System.Drawing.Point(9, 11);
            this.lblInfoAboutAction.Name = "lblInfoAboutAction";
            this.lblInfoAboutAction.Size = new System.Drawing.Size(130, 13);
            this.lblInfoAboutAction.TabIndex = 4;
            this.lblInfoAboutAction.Text = "Enter new name of the file";
            // 
            // ActionWithFiles
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(291, 297);
            this.Controls.Add(this.pnlEnterName);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionWithFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose action";
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlEnterName.ResumeLayout(false);
            this.pnlEnterName.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
