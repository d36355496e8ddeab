/*
 * A Windows Forms dialog for editing which sheet keywords each monitor shows, stored as one
 * delimited string. The constructor keeps the incoming string in voorOnnummering and builds a
 * MonitorVerdeelMatrix from it. InitializeComponent adds one grid row per name, with that
 * monitor's keywords joined by ", ". OK rebuilds the string from the rows and replaces both public
 * fields, while Cancel closes without changing them. WijzigingsRegelElement wraps one text value
 * and renders it as an HTML div.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class monitorVerdeler : Form
    {
        /// <summary>
        /// Raw assignment string that callers read after the dialog closes; it stays unchanged on
        /// Cancel or when a row fails.
        /// </summary>
        public string voorOnnummering;
        public MonitorVerdeelMatrix monitorVerdeling;

        private IContainer components;
        private DataGridView dataGridView1;
        private Button OKknop;
        private Button annuleerKnop;
        private Label uitleg;
        private DataGridViewTextBoxColumn NaamMonitor;
        private DataGridViewTextBoxColumn Sleutelwoorden;

        public monitorVerdeler(string verdeling)
        {
            voorOnnummering = verdeling;
            // Must come before InitializeComponent, which fills the grid rows from monitorVerdeling.
            monitorVerdeling = new MonitorVerdeelMatrix(verdeling);
            InitializeComponent();
        }

        private void annuleerKnop_Click(object o, EventArgs e)
        {
            this.Close();
        }

        private void OKknop_Click(object o, EventArgs e)
        {
            bool errorCode = false;
            string verdeling = "";
            // The bound is Count-1 to skip the grid's trailing new-row placeholder, which is shown
            // because AllowUserToAddRows is left at its default.
            for (int i = 0; i < dataGridView1.Rows.Count-1; i++)
            {
                try
                {
                    object cel1 = dataGridView1.Rows[i].Cells[0].Value;
                    object cel2 = dataGridView1.Rows[i].Cells[1].Value;
                    string s = cel1 != null ? cel1.ToString() : "";
                    string woorden = cel2 != null ? cel2.ToString() : "";
                    // Example: name "M1" with keywords "a , b,,c" becomes "a,b,c", then "a|b|c",
                    // giving "M1|a|b|c".
                    while (woorden.Contains(", "))
                        woorden = woorden.Replace(", ", ",");
                    while (woorden.Contains(" ,"))
                        woorden = woorden.Replace(" ,", ",");
                    while (woorden.Contains(",,"))
                        woorden = woorden.Replace(",,", ",");
                    woorden = woorden.Replace(',', '|');
                    s += "|" + woorden;
                    // "#REGEL#" goes only between rows, so no separator follows the last row.
                    if (i + 1 < dataGridView1.Rows.Count - 1)
                        s += "#REGEL#";
                    verdeling += s;
                }
                catch
                {
                    MessageBox.Show(this, "U heeft bij een van de cellen geen waarde ingevuld. De oude waardes worden aangehouden!", "Waarschuwing", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    errorCode = true;
                }
            }
            // If any row failed, the loop still runs to the end, but both fields keep their old
            // values.
            if (errorCode == false)
            {
                voorOnnummering = verdeling;
                monitorVerdeling = new MonitorVerdeelMatrix(verdeling);
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.NaamMonitor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sleutelwoorden = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NaamMonitor,
            this.Sleutelwoorden});
            this.dataGridView1.Location = new System.Drawing.Point(13, 66);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(411, 261);
            this.dataGridView1.TabIndex = 0;
            if (monitorVerdeling.Namen != null)
            {
                for (int i = 0; i < monitorVerdeling.Namen.Length; i++)
                {
                    string woorden = null;
                    for (int j = 0; j < monitorVerdeling.Sleutelwoorden[i].Length; j++)
                    {
                        woorden += monitorVerdeling.Sleutelwoorden[i][j];
                        if (j + 1 < monitorVerdeling.Sleutelwoorden[i].Length)
                            woorden += ", ";
                    }
                    this.dataGridView1.Rows.Add(new object[] { monitorVerdeling.Namen[i], woorden });
                }
            }
            // 
            // NaamMonitor
            // 
            this.NaamMonitor.HeaderText = "Naam Monitor";
            this.NaamMonitor.Name = "Naam Monitor";
            // 
            // Sleutelwoorden
            // 
            this.Sleutelwoorden.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Sleutelwoorden.HeaderText = "Sleutelwoord(en)";
            this.Sleutelwoorden.Name = "Sleutelwoorden";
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
            this.uitleg.Size = new System.Drawing.Size(412, 39);
            this.uitleg.TabIndex = 3;
            this.uitleg.Text = "Geef hieronder voor elke monitor waarvoor u een verdeling wilt maken een Monitornaam op. Daarachter geeft u de namen van de sheets (sleutelwoorden) aan die de monitor moet tonen.";
            // 
            // monitorVerdeler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(436, 368);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.uitleg);
            this.Controls.Add(this.annuleerKnop);
            this.Controls.Add(this.OKknop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "monitorVerdeler";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verdeel Sheets over Monitoren";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }

    public class WijzigingsRegelElement
    {
        string content;

        public WijzigingsRegelElement(string c)
        {
            content = c;
        }

        public string Content
        {
            get
            {
                return content;
            }

            set
            {
                content = value;
            }
        }

        /// <summary>
        /// The tabs prefix indents the div; only "»" is escaped and all other characters pass
        /// through unchanged.
        /// </summary>
        public string toHTMLString(string tabs)
        {
            return tabs + @"<div class=""element"">" + content.Replace("»", "&raquo;") + @"</div>";
        }
    }
}
