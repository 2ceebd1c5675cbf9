// No using directives here: the Starter puts this source after the Template's own.
namespace SoftProtectPro.Special
{
    /// <summary>
    /// Just the editor
    /// </summary>
    public class Editor : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Instantiate a custom editor
        /// </summary>
        public Editor()
            : base()
        {
            // Set the appearance of the editor: the whole window, read-only here
            this.Multiline = true;
            this.ReadOnly = true;
            this.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.WordWrap = false;
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10F);
        }
    }
}
