using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Invoer van een datum als dag, maand en jaar. Neemt elke datum aan die een sheet kan hebben,
    /// ook default(DateTime) van een presentatiebestand zonder SLIDEDATUM.
    /// </summary>
    public class DatumInvoer : UserControl
    {
        private Label datumLabel;
        private NumericUpDown dag;
        private NumericUpDown maand;
        private NumericUpDown jaar;

        // Het tijdstip van de gegeven datum blijft bewaard.
        private TimeSpan tijd;

        public DatumInvoer(DateTime datum)
        {
            this.tijd = datum.TimeOfDay;
            this.datumLabel = new Label();
            this.datumLabel.Text = "Datum (dag, maand, jaar)";
            this.datumLabel.AutoSize = true;
            this.datumLabel.Location = new System.Drawing.Point(0, 4);
            this.dag = this.maakVeld(150, 31, datum.Day);
            this.maand = this.maakVeld(200, 12, datum.Month);
            this.jaar = this.maakVeld(250, 9999, datum.Year);
            this.jaar.Width = 60;
            this.Controls.Add(this.datumLabel);
            this.Size = new System.Drawing.Size(320, 24);
        }

        private NumericUpDown maakVeld(int x, int maximum, int waarde)
        {
            NumericUpDown veld = new NumericUpDown();
            veld.Location = new System.Drawing.Point(x, 2);
            veld.Width = 45;
            veld.Minimum = 1;
            veld.Maximum = maximum;
            veld.Value = waarde;
            this.Controls.Add(veld);
            return veld;
        }

        /// <summary>
        /// De gekozen datum; een dag voorbij het einde van de maand wordt de laatste dag van die maand.
        /// </summary>
        public DateTime DeDatum
        {
            get
            {
                int j = (int)this.jaar.Value;
                int m = (int)this.maand.Value;
                return new DateTime(j, m, Math.Min((int)this.dag.Value, DateTime.DaysInMonth(j, m))).Add(this.tijd);
            }
        }
    }
}
