/*
 * Asks for one date, prefilled with today at midnight, through a DatumInvoer control, and offers
 * only an OK button. GetDatum reads the control itself rather than the dialog result, so it also
 * gives a date after the window is closed by its close box.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Vraagt bij het importeren de datum van de roosterwijzigingen; standaard vandaag.
    /// </summary>
    public class ImportDefaultsForm : Form
    {
        private DatumInvoer datumInvoer;
        private Button OKknop;

        public ImportDefaultsForm()
        {
            this.datumInvoer = new DatumInvoer(DateTime.Today);
            this.datumInvoer.Location = new System.Drawing.Point(12, 12);
            this.OKknop = new Button();
            this.OKknop.Location = new System.Drawing.Point(12, 45);
            this.OKknop.Size = new System.Drawing.Size(75, 23);
            this.OKknop.Text = "OK";
            this.OKknop.DialogResult = DialogResult.OK;
            this.Controls.Add(this.datumInvoer);
            this.Controls.Add(this.OKknop);
            this.AcceptButton = this.OKknop;
            this.ClientSize = new System.Drawing.Size(345, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Datum van de wijzigingen";
        }

        public DateTime GetDatum()
        {
            // Built anew from the three fields on each call, so it gives whatever the user left in
            // them when it is called.
            return this.datumInvoer.DeDatum;
        }
    }
}
