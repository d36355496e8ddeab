using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Een dialoog met een uitleg, een keuze uit keuzerondjes die een voor een worden toegevoegd, OK en Annuleren.
    /// </summary>
    public class DynamicForm : Form
    {
        private Label uitleg;
        private Button OKknop;
        private Button annuleerKnop;
        private List<RadioButton> keuzes = new List<RadioButton>(0);
        private int standaardKeuze = 0;

        public DynamicForm(string titel, string uitlegTekst)
        {
            this.uitleg = new Label();
            this.uitleg.Location = new System.Drawing.Point(12, 9);
            this.uitleg.Size = new System.Drawing.Size(300, 39);
            this.uitleg.Text = uitlegTekst;
            this.OKknop = new Button();
            this.OKknop.Size = new System.Drawing.Size(75, 23);
            this.OKknop.Text = "OK";
            this.OKknop.DialogResult = DialogResult.OK;
            this.annuleerKnop = new Button();
            this.annuleerKnop.Size = new System.Drawing.Size(75, 23);
            this.annuleerKnop.Text = "Annuleren";
            this.annuleerKnop.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.uitleg);
            this.Controls.Add(this.OKknop);
            this.Controls.Add(this.annuleerKnop);
            this.AcceptButton = this.OKknop;
            this.CancelButton = this.annuleerKnop;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = titel;
            this.zetKnoppen();
        }

        // De knoppen en de grootte schuiven mee met het aantal keuzes.
        private void zetKnoppen()
        {
            int y = 55 + this.keuzes.Count * 24;
            this.OKknop.Location = new System.Drawing.Point(12, y);
            this.annuleerKnop.Location = new System.Drawing.Point(93, y);
            this.ClientSize = new System.Drawing.Size(324, y + 35);
        }

        /// <summary>
        /// Het keuzerondje met deze index (in de volgorde van toevoegen) staat aan als het wordt toegevoegd.
        /// </summary>
        public void setDefaultRadioButton(int index)
        {
            this.standaardKeuze = index;
        }

        public void addRadioButton(string tekst)
        {
            RadioButton keuze = new RadioButton();
            keuze.Text = tekst;
            keuze.Location = new System.Drawing.Point(20, 55 + this.keuzes.Count * 24);
            keuze.Size = new System.Drawing.Size(290, 22);
            keuze.Checked = this.keuzes.Count == this.standaardKeuze;
            this.keuzes.Add(keuze);
            this.Controls.Add(keuze);
            this.zetKnoppen();
        }

        public DialogResult doModal()
        {
            return this.ShowDialog();
        }

        /// <summary>
        /// De index van het gekozen keuzerondje, of -1 als er geen gekozen is.
        /// </summary>
        public int getSelectedRadioButton()
        {
            for (int i = 0; i < this.keuzes.Count; i++)
            {
                if (this.keuzes[i].Checked)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
