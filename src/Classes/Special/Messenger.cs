using System;
using System.Windows.Forms;

namespace SoftProtectPro.Special
{
    public class Messenger
    {
        private Messenger() { }

        /// <summary>
        /// Different owners produce different text in title of the message form
        /// </summary>
        private static string owner = "SoftProtect";

        /// <summary>
        /// Universal method for implementing some info messages.
        /// (Information, warning or error).
        /// </summary>
        /// <param name="text">Message text</param>
        /// <param name="type">Type of message</param>
        public static DialogResult Show(string text, MessengerType type)
        {
            switch (type)
            {
                case MessengerType.Information:
                    return MessageBox.Show(text,owner, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                case MessengerType.Warning:
                    return MessageBox.Show(text, owner, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                case MessengerType.Error:
                    return MessageBox.Show(text, owner, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                case MessengerType.Question:
                    return MessageBox.Show(text, owner, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                default:
                    return MessageBox.Show(text, owner);
            }
        }

        public enum MessengerType
        {
            Information, Warning, Error, Question, None
        }
    }
}
