/*
 * Builds a small fixed-size dialog that shows the product name and version, both read from
 * Application when the dialog is constructed. Its one OK button is both the AcceptButton and a
 * DialogResult.OK button, so clicking it or pressing Enter closes a modal showing. The dialog
 * centres on its parent.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Toont de titel en de versie van het programma.
    /// </summary>
    public class AboutBox : Form
    {
        private Label titel;
        private Button OKknop;

        public AboutBox()
        {
            this.titel = new Label();
            this.titel.AutoSize = true;
            this.titel.Location = new System.Drawing.Point(12, 12);
            // The newline puts the version on a second line, and AutoSize lets the label grow to
            // fit both lines.
            this.titel.Text = Application.ProductName + "\nVersie " + Application.ProductVersion;
            this.OKknop = new Button();
            this.OKknop.Location = new System.Drawing.Point(12, 55);
            this.OKknop.Size = new System.Drawing.Size(75, 23);
            this.OKknop.Text = "OK";
            this.OKknop.DialogResult = DialogResult.OK;
            this.Controls.Add(this.titel);
            this.Controls.Add(this.OKknop);
            this.AcceptButton = this.OKknop;
            this.ClientSize = new System.Drawing.Size(260, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Over " + Application.ProductName;
        }
    }
}
