namespace WindowsApplication1
{
    partial class SheetBewerker
    {
        private Sheet teBewerkenSheet;

        public Sheet TeBewerkenSheet
        {
            get { return teBewerkenSheet; }
            set { teBewerkenSheet = value; }
        }

        private bool geannuleerd;

        public bool Geannuleerd
        {
            get { return geannuleerd; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenu wijzigingenRechtermuisMenu;
        private System.Windows.Forms.MenuItem wijzigingenRechtermuisMenuItem;
        private System.Windows.Forms.Label roosterwijzigingenLabel;
        private System.Windows.Forms.DataGridView roosterwijzigingenGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn groep;
        private System.Windows.Forms.DataGridViewTextBoxColumn vak;
        private System.Windows.Forms.DataGridViewTextBoxColumn uur;
        private System.Windows.Forms.DataGridViewTextBoxColumn docent;
        private System.Windows.Forms.DataGridViewTextBoxColumn lokaal;
        private System.Windows.Forms.Label opmerkingenLabel;
        private System.Windows.Forms.Button okKnop;
        private System.Windows.Forms.Button annulerenKnop;
        private System.Windows.Forms.DataGridViewTextBoxColumn wijziging_opmerking;
        private System.Windows.Forms.Label sheetnaam;
        private System.Windows.Forms.Label headertekst;
        private System.Windows.Forms.TextBox headerBox;
        private System.Windows.Forms.TextBox keywordBox;
        private System.Windows.Forms.TextBox multilineOpmerking;
        private DatumInvoer datumInvoer = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.roosterwijzigingenLabel = new System.Windows.Forms.Label();
            this.roosterwijzigingenGrid = new System.Windows.Forms.DataGridView();
            this.groep = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uur = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lokaal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wijziging_opmerking = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.opmerkingenLabel = new System.Windows.Forms.Label();
            this.okKnop = new System.Windows.Forms.Button();
            this.annulerenKnop = new System.Windows.Forms.Button();
            this.sheetnaam = new System.Windows.Forms.Label();
            this.headertekst = new System.Windows.Forms.Label();
            this.headerBox = new System.Windows.Forms.TextBox();
            this.keywordBox = new System.Windows.Forms.TextBox();
            this.wijzigingenRechtermuisMenu = new System.Windows.Forms.ContextMenu();
            this.wijzigingenRechtermuisMenuItem = new System.Windows.Forms.MenuItem();
            this.multilineOpmerking = new System.Windows.Forms.TextBox();
            this.datumInvoer = new DatumInvoer(teBewerkenSheet.GemaaktOp);
            ((System.ComponentModel.ISupportInitialize)(this.roosterwijzigingenGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // roosterwijzigingenLabel
            // 
            this.roosterwijzigingenLabel.AutoSize = true;
            this.roosterwijzigingenLabel.Location = new System.Drawing.Point(13, 62);
            this.roosterwijzigingenLabel.Name = "roosterwijzigingenLabel";
            this.roosterwijzigingenLabel.Size = new System.Drawing.Size(95, 13);
            this.roosterwijzigingenLabel.TabIndex = 0;
            this.roosterwijzigingenLabel.Text = "Roosterwijzigingen";
            // 
	        // wijzigingenRechtermuisMenu
	        // 
	        this.wijzigingenRechtermuisMenu.MenuItems.Add(this.wijzigingenRechtermuisMenuItem);
	        // 
	        // wijzigingenRechtermuisMenuItem
	        // 
            this.wijzigingenRechtermuisMenuItem.Text = "Invoegen";
            this.wijzigingenRechtermuisMenuItem.Index = 0;
            this.wijzigingenRechtermuisMenuItem.Click += new System.EventHandler(this.invoegen_Click);
            // 
            // roosterwijzigingenGrid
            // 
            this.roosterwijzigingenGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.roosterwijzigingenGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.roosterwijzigingenGrid.Location = new System.Drawing.Point(12, 78);
            this.roosterwijzigingenGrid.Name = "roosterwijzigingenGrid";
            this.roosterwijzigingenGrid.Size = new System.Drawing.Size(607, 238);
            this.roosterwijzigingenGrid.ContextMenu = this.wijzigingenRechtermuisMenu;
            this.roosterwijzigingenGrid.TabIndex = 3;
            this.roosterwijzigingenGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groep,
            this.vak,
            this.uur,
            this.docent,
            this.lokaal,
            this.wijziging_opmerking});
            if (teBewerkenSheet != null)
            {
                for (int i = 0; i < teBewerkenSheet.MijnRegels.Count; i++)
                {
                    this.roosterwijzigingenGrid.Rows.Add();
                    this.roosterwijzigingenGrid.Rows[i].Cells[0].Value = teBewerkenSheet.MijnRegels[i].Groep.Content;
                    this.roosterwijzigingenGrid.Rows[i].Cells[1].Value = teBewerkenSheet.MijnRegels[i].Vak.Content;
                    this.roosterwijzigingenGrid.Rows[i].Cells[2].Value = teBewerkenSheet.MijnRegels[i].Uur.Content;
                    this.roosterwijzigingenGrid.Rows[i].Cells[3].Value = teBewerkenSheet.MijnRegels[i].Docent.Content;
                    this.roosterwijzigingenGrid.Rows[i].Cells[4].Value = teBewerkenSheet.MijnRegels[i].Lokaal.Content;
                    if (teBewerkenSheet.MijnRegels[i].MijnCommentaar != null)
                    {
                        this.roosterwijzigingenGrid.Rows[i].Cells[5].Value = teBewerkenSheet.MijnRegels[i].MijnCommentaar.Content;
                    }
                }
            }
            //
            // groep
            //
            this.groep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.groep.HeaderText = "Groep";
            this.groep.Name = "groep";
            //
            // vak
            //
            this.vak.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.vak.HeaderText = "Vak";
            this.vak.Name = "vak";
            //
            // uur
            //
            this.uur.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.uur.HeaderText = "Uur";
            this.uur.Name = "uur";
            //
            // docent
            //
            this.docent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.docent.HeaderText = "Docent";
            this.docent.Name = "docent";
            //
            // lokaal
            //
            this.lokaal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.lokaal.HeaderText = "Lokaal";
            this.lokaal.Name = "lokaal";
            //
            // wijziging_opmerking
            //
            this.wijziging_opmerking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.wijziging_opmerking.HeaderText = "Opmerking";
            this.wijziging_opmerking.Name = "opmerking";
            // 
            // opmerkingenLabel
            // 
            this.opmerkingenLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.opmerkingenLabel.AutoSize = true;
            this.opmerkingenLabel.Location = new System.Drawing.Point(13, 347);
            this.opmerkingenLabel.Name = "opmerkingenLabel";
            this.opmerkingenLabel.Size = new System.Drawing.Size(165, 13);
            this.opmerkingenLabel.TabIndex = 2;
            this.opmerkingenLabel.Text = "Opmerkingen onder aan de sheet";
            //
            // multiline opmerking
            //
            this.multilineOpmerking.AcceptsReturn = true;
            this.multilineOpmerking.Multiline = true;
            this.multilineOpmerking.Name = "Multiline Opmerkingen";
            //
            // multilineOpmerking
            //
            this.multilineOpmerking.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
            this.multilineOpmerking.Location = new System.Drawing.Point(13, 363);
            this.multilineOpmerking.Size = new System.Drawing.Size(607, 119);
            this.multilineOpmerking.TabIndex = 4;
	        this.multilineOpmerking.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            if (teBewerkenSheet != null)
            {
                string multilineString = "";
                for (int i = 0; i < teBewerkenSheet.Opmerkingen.Count; i++)
                {
                    multilineString += teBewerkenSheet.Opmerkingen[i];
                    if (i + 1 < teBewerkenSheet.Opmerkingen.Count)
                    {
                        multilineString += "\r\n";
                    }
                }
                this.multilineOpmerking.Text = multilineString;
            }
            //
            // okKnop
            //
            this.okKnop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.okKnop.Location = new System.Drawing.Point(13, 488);
            this.okKnop.Name = "okKnop";
            this.okKnop.Size = new System.Drawing.Size(75, 23);
            this.okKnop.TabIndex = 5;
            this.okKnop.Text = "OK";
            this.okKnop.UseVisualStyleBackColor = true;
            this.okKnop.Click += new System.EventHandler(this.okKnop_Click);
            // 
            // annulerenKnop
            // 
            this.annulerenKnop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.annulerenKnop.Location = new System.Drawing.Point(94, 488);
            this.annulerenKnop.Name = "annulerenKnop";
            this.annulerenKnop.Size = new System.Drawing.Size(75, 23);
            this.annulerenKnop.TabIndex = 6;
            this.annulerenKnop.Text = "Annuleren";
            this.annulerenKnop.UseVisualStyleBackColor = true;
            this.annulerenKnop.Click += new System.EventHandler(this.annulerenKnop_Click);
            //
            // sheetnaam
            //
            this.sheetnaam.AutoSize = true;
            this.sheetnaam.Location = new System.Drawing.Point(10, 14);
            this.sheetnaam.Name = "sheetnaam";
            this.sheetnaam.Size = new System.Drawing.Size(144, 13);
            this.sheetnaam.TabIndex = 6;
            this.sheetnaam.Text = "Sleutelwoord van deze sheet";
            //
            // headertekst
            //
            this.headertekst.AutoSize = true;
            this.headertekst.Location = new System.Drawing.Point(303, 14);
            this.headertekst.Name = "headertekst";
            this.headertekst.Size = new System.Drawing.Size(65, 13);
            this.headertekst.TabIndex = 7;
            this.headertekst.Text = "Headertekst";
            //
            // headerBox
            //
            this.headerBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerBox.Location = new System.Drawing.Point(306, 30);
            this.headerBox.MaxLength = 100;
            this.headerBox.Name = "headerBox";
            this.headerBox.Size = new System.Drawing.Size(313, 20);
            this.headerBox.TabIndex = 2;
            this.headerBox.Text = teBewerkenSheet.Header;
            // 
            // keywordBox
            // 
            this.keywordBox.Location = new System.Drawing.Point(12, 30);
            this.keywordBox.MaxLength = 20;
            this.keywordBox.Name = "keywordBox";
            this.keywordBox.Size = new System.Drawing.Size(288, 20);
            this.keywordBox.TabIndex = 1;
            this.keywordBox.Text = teBewerkenSheet.Naam;
            //
            // datumInvoer
            //
            this.datumInvoer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))));
            this.datumInvoer.Location = new System.Drawing.Point(12, 317);
            //
            // SheetBewerker
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 523);
            this.Controls.Add(this.keywordBox);
            this.Controls.Add(this.headerBox);
            this.Controls.Add(this.headertekst);
            this.Controls.Add(this.sheetnaam);
            this.Controls.Add(this.annulerenKnop);
            this.Controls.Add(this.okKnop);
            this.Controls.Add(this.multilineOpmerking);
            this.Controls.Add(this.opmerkingenLabel);
            this.Controls.Add(this.datumInvoer);
            this.Controls.Add(this.roosterwijzigingenGrid);
            this.Controls.Add(this.roosterwijzigingenLabel);
            this.Name = "SheetBewerker";
            this.Text = "SheetBewerker";
            this.MinimumSize = new System.Drawing.Size(632, 523);
            ((System.ComponentModel.ISupportInitialize)(this.roosterwijzigingenGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
