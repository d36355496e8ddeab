/*
 * Lets the user edit a change distribution in a grid with one row per keyword. The constructor
 * fills the grid from the given distribution. On OK the rows become the single-line string that
 * WijzigingsVerdeelMatrix parses, and the new object is stored for the caller. Annuleren and
 * closing leave the result null.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Bewerkt de wijzigingsverdeling: per regel een sleutelwoord, zijn stamklassen en de vier vlaggen.
    /// </summary>
    public class Wijzigingsverdeler : Form
    {
        private WijzigingsVerdeelMatrix wijzigingsverdelerCont;

        private DataGridView dataGridView1;
        private Button OKknop;
        private Button annuleerKnop;
        private Label uitleg;

        /// <summary>
        /// De nieuwe verdeling na OK; null na Annuleren of sluiten.
        /// </summary>
        public WijzigingsVerdeelMatrix WijzigingsverdelerCont
        {
            get { return this.wijzigingsverdelerCont; }
        }

        public Wijzigingsverdeler(WijzigingsVerdeelMatrix verdeling)
        {
            InitializeComponent();
            for (int i = 0; i < verdeling.Sleutelwoord.Count; i++)
            {
                // Classes are joined with ", " for display; the OK handler trims each one, so the
                // spaces do not end up in names.
                this.dataGridView1.Rows.Add(new object[] { verdeling.Sleutelwoord[i], String.Join(", ", verdeling.Stamklassen[i].ToArray()),
                    verdeling.VervangLessenTonen[i], verdeling.VervallenLessenTonen[i], verdeling.AfdelingenVerwijderen[i], verdeling.LegeSheetToestaan[i] });
            }
        }

        private void annuleerKnop_Click(object o, EventArgs e)
        {
            this.Close();
        }

        private void OKknop_Click(object o, EventArgs e)
        {
            string verdeling = "";
            // De laatste rij is de lege rij voor nieuwe invoer en wordt overgeslagen.
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                DataGridViewCellCollection cellen = dataGridView1.Rows[i].Cells;
                string klassen = "";
                // Convert.ToString of an empty cell gives "", so a row without classes yields a
                // lone ",", which the parser drops. Example: "4H1 , 4H2" becomes "4H1,4H2,".
                foreach (string klas in Convert.ToString(cellen[1].Value).Split(','))
                {
                    klassen += klas.Trim() + ",";
                }
                verdeling += Convert.ToString(cellen[0].Value).Trim() + "|" + klassen;
                for (int j = 2; j < 6; j++)
                {
                    // A checkbox cell that was never ticked in a new row holds null, which
                    // Convert.ToBoolean turns into false.
                    verdeling += "|" + Convert.ToBoolean(cellen[j].Value);
                }
                verdeling += "#REGEL#";
            }
            this.wijzigingsverdelerCont = new WijzigingsVerdeelMatrix(verdeling);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.OKknop = new System.Windows.Forms.Button();
            this.annuleerKnop = new System.Windows.Forms.Button();
            this.uitleg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.SeaShell;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Sleutelwoord", HeaderText = "Sleutelwoord" });
            this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Stamklassen", HeaderText = "Stamklassen",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            this.dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "VervangLessenTonen", HeaderText = "Vervanging tonen", Width = 120 });
            this.dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "VervallenLessenTonen", HeaderText = "Vervallen tonen", Width = 120 });
            this.dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "AfdelingenVerwijderen", HeaderText = "Afdeling verwijderen", Width = 120 });
            this.dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn() { Name = "LegeSheetToestaan", HeaderText = "Lege sheet toestaan", Width = 120 });
            this.dataGridView1.Location = new System.Drawing.Point(13, 66);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(795, 261);
            this.dataGridView1.TabIndex = 0;
            // 
            // OKknop
            // 
            this.OKknop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OKknop.Location = new System.Drawing.Point(13, 333);
            this.OKknop.Name = "OKknop";
            this.OKknop.Size = new System.Drawing.Size(75, 23);
            this.OKknop.TabIndex = 1;
            this.OKknop.Text = "OK";
            this.OKknop.UseVisualStyleBackColor = true;
            this.OKknop.Click += new System.EventHandler(this.OKknop_Click);
            // 
            // annuleerKnop
            // 
            this.annuleerKnop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.annuleerKnop.Location = new System.Drawing.Point(94, 333);
            this.annuleerKnop.Name = "annuleerKnop";
            this.annuleerKnop.Size = new System.Drawing.Size(75, 23);
            this.annuleerKnop.TabIndex = 2;
            this.annuleerKnop.Text = "Annuleren";
            this.annuleerKnop.UseVisualStyleBackColor = true;
            this.annuleerKnop.Click += new System.EventHandler(this.annuleerKnop_Click);
            // 
            // uitleg
            // 
            this.uitleg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uitleg.Location = new System.Drawing.Point(12, 9);
            this.uitleg.Name = "uitleg";
            this.uitleg.Size = new System.Drawing.Size(796, 39);
            this.uitleg.TabIndex = 3;
            this.uitleg.Text = "Geef hieronder voor elk sleutelwoord de stamklassen op, gescheiden door komma's, waarvan de roosterwijzigingen op de sheets van dat sleutelwoord komen.";
            // 
            // Wijzigingsverdeler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 368);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.uitleg);
            this.Controls.Add(this.annuleerKnop);
            this.Controls.Add(this.OKknop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(450, 250);
            this.Name = "Wijzigingsverdeler";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wijzigingsverdeling";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
