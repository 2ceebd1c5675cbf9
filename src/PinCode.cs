/*
 * Dialog that asks for a PIN or password and checks it against the value given to the constructor,
 * with a side panel for changing that value. A correct entry sets btnAcceptClicked and closes the
 * form. Any other close clears the entry, so getPin returns an empty string unless the check
 * passed. A change made in the side panel only replaces the in-memory password, which callers read
 * back through Password.
 */
using System;
using System.Windows.Forms;

namespace SoftProtectPro.Special
{
    public partial class PinCode : Form
    {
        private string password;

        /// <summary>
        /// Set only by a matching entry in btnAccept_Click. PinCode_FormClosing reads it to decide
        /// whether to keep the typed text.
        /// </summary>
        public bool btnAcceptClicked = false;

        public PinCode(string PIN)
        {
            InitializeComponent();
            setInfo();

            password = PIN;
            
            this.AutoSize = true;
            setPnlMain(true, true);
            setPnlChangePassword(false, false);
            this.Width = pnlMain.Width;
        }

        public PinCode(string PIN, string infoAboutPin)
        {
            InitializeComponent();
            // The custom prompt is set before setInfo runs, because setInfo takes the wording of
            // the change-panel labels from this text.
            lblRequest.Text = infoAboutPin;
            setInfo();

            password = PIN;

            this.AutoSize = true;
            setPnlMain(true, true);
            setPnlChangePassword(false, false);
            this.Width = pnlMain.Width;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (password != txtBoxPinCode.Text)
            {
                // Wording follows the prompt: a prompt containing "pin" in any letter case gives
                // "Incorrect PIN", and anything else gives "Incorrect password".
                Messenger.Show((lblRequest.Text.ToLower().Contains("pin") ? "Incorrect PIN" : "Incorrect password")
                    , Messenger.MessengerType.Error);
                txtBoxPinCode.Text = string.Empty;
            }
            else
            {
                btnAcceptClicked = true;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public string getPin()
        {
            return txtBoxPinCode.Text;
        }

        private void PinCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!btnAcceptClicked)
            {
                txtBoxPinCode.Text = string.Empty;
            }
        }

        private void linkLblChangePIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.AutoSize = true;
            // The main panel stays visible but is disabled, which also clears the PIN box. The
            // change panel is shown beside it.
            setPnlMain(false, true);
            setPnlChangePassword(true, true);
            this.Width = pnlChangePassword.Width;
            
        }

        private void setPnlMain(bool enabled, bool visible)
        {
            pnlMain.Enabled = enabled;
            pnlMain.Visible = visible;
            if (!enabled)
            {
                txtBoxPinCode.Text = string.Empty;
            }
        }

        private void setPnlChangePassword(bool enabled, bool visible)
        {
            pnlChangePassword.Enabled = enabled;
            pnlChangePassword.Visible = visible;
            if (!enabled)
            {
                txtBoxOldPassword.Text = string.Empty;
                txtBoxNewPassword.Text = string.Empty;
            }
        }

        /// <summary>
        /// A prompt containing "password" wins over one containing "pin" because it is checked
        /// last. With neither word, the designer texts stay.
        /// </summary>
        private void setInfo()
        {
            if (lblRequest.Text.ToLower().Contains("pin"))
            {
                lblOldPassword.Text = "Enter old PIN";
                lblNewPassword.Text = "Enter new PIN";
            }
            if (lblRequest.Text.ToLower().Contains("password"))
            {
                lblOldPassword.Text = "Enter old password";
                lblNewPassword.Text = "Enter new password";
            }
        }

        private void btnAcceptNewPassword_Click(object sender, EventArgs e)
        {
            // The old value must match and the new one must be non-empty. On success the form
            // returns to the PIN panel, and setPnlChangePassword clears both change boxes.
            if (txtBoxOldPassword.Text == password)
            {
                if (txtBoxNewPassword.Text.Length > 0)
                {
                    password = txtBoxNewPassword.Text;

                    this.AutoSize = true;
                    setPnlMain(true, true);
                    setPnlChangePassword(false, false);
                    this.Width = pnlMain.Width;
                }
                else
                {
                    Messenger.Show((lblRequest.Text.ToLower().Contains("pin") ? "PIN can't be empty" : "Password can't be empty")
                    , Messenger.MessengerType.Error);
                }
            }
            else
            {
                Messenger.Show((lblRequest.Text.ToLower().Contains("pin") ? "Incorrect PIN" : "Incorrect password")
                    , Messenger.MessengerType.Error);
            }
        }

        private void btnRefuseFromNewPassword_Click(object sender, EventArgs e)
        {
            this.AutoSize = true;
            setPnlMain(true, true);
            setPnlChangePassword(false, false);
            this.Width = pnlMain.Width;
        }

        public string Password
        {
            get
            {
                return password;
            }
        }
    }
}
