/*
 * Lets the user edit a Sheet in a dialog: the constructor stores the sheet, then
 * InitializeComponent fills the grid, remarks box, header, keyword and date from it. OK writes all
 * of these back into the same Sheet object and closes; Cancel closes and sets only the Geannuleerd
 * flag, which the caller can read after closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public partial class SheetBewerker : Form
    {
        public SheetBewerker()
        {
            InitializeComponent();

        }

        public SheetBewerker(Sheet s)
        {
            // Must come before InitializeComponent, which reads this sheet to fill the controls.
            teBewerkenSheet = s;
            InitializeComponent();
        }

        private void okKnop_Click(Object sender, EventArgs e)
        {
            // Count - 1 skips the grid's trailing new-row placeholder; for example, 3 filled rows
            // show as 4 rows, so indices 0 to 2 are read.
            teBewerkenSheet.MijnRegels = new List<RoosterWijziging>(roosterwijzigingenGrid.Rows.Count - 1);
            for (int i = 0; i < roosterwijzigingenGrid.Rows.Count - 1; i++)
            {
                List<String> delen = new List<String>(5);
                for (int j = 0; j < 5; j++)
                {
                    Object value = roosterwijzigingenGrid.Rows[i].Cells[j].Value;
                    // An empty cell becomes "" so each change always gets five parts.
                    delen.Add((value == null) ? "" : value.ToString());
                }
                Object opmerking = roosterwijzigingenGrid.Rows[i].Cells[5].Value;
                WijzigingsRegelComment commentaar = null;
                if (opmerking != null)
                {
                    // The remark is tagged with its row index i.
                    commentaar = new WijzigingsRegelComment(opmerking.ToString(), i);
                }
                teBewerkenSheet.MijnRegels.Add(new RoosterWijziging(delen, commentaar));
            }
            // Splits on the "\r\n" used to join the comment lines, or on a bare '\n'. An empty box
            // gives one empty line.
            string[] opmerkingen = multilineOpmerking.Text.Split(new string[]{"\r\n", "\n"}, StringSplitOptions.None);
            teBewerkenSheet.Opmerkingen = new List<string>(opmerkingen.Length);
            for (int i = 0; i < opmerkingen.Length; i++)
            {
                teBewerkenSheet.Opmerkingen.Add(opmerkingen[i]);
            }
            // An empty box keeps the sheet's existing header; the same rule applies to the keyword
            // below.
            if (headerBox.Text != "")
            {
                teBewerkenSheet.Header = headerBox.Text;
            }
            if (keywordBox.Text != "")
            {
                teBewerkenSheet.Naam = keywordBox.Text;
            }
            teBewerkenSheet.GemaaktOp = datumInvoer.DeDatum;
            this.Close();
        }

        // Voegt een lege regel in op de regel van de geselecteerde cel.
        private void invoegen_Click(Object sender, EventArgs e)
        {
            // CurrentCellAddress.Y is -1 when no cell is current, so the row then goes in at the
            // top.
            roosterwijzigingenGrid.Rows.Insert(Math.Max(0, roosterwijzigingenGrid.CurrentCellAddress.Y), 1);
        }

        private void annulerenKnop_Click(Object sender, EventArgs e)
        {
            geannuleerd = true;
            this.Close();
        }
    }
}
