/*
 * Shows a small waiting window that checks every three seconds whether a presentation file exists
 * at a given path. Once the file loads as XML and yields at least one sheet, it opens the
 * presentation full screen as a modal dialog and closes itself when that dialog ends. The cancel
 * button stops the polling and closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WindowsApplication1
{
    public class waitWindow : Form
    {
        private String locatieBestand;
        private Eigenschappen eig;

		#region Windows Form Designer generated code
		private IContainer components;
		private Timer timer;
		private Label label1;
		private Button annuleerknop;
        public waitWindow(String locatie, Eigenschappen eig)
        {
            this.locatieBestand = locatie;
            this.eig = eig;
			// The timer is not added to components; the cancel button and Dispose release it.
			timer = new Timer();
			timer.Tick += new EventHandler(this.ZoekNaarPresentatieBestand);
			timer.Interval = 3000;
			timer.Start();
            InitializeComponent();
        }

		private void annuleerknop_Click(object sender, EventArgs e)
		{
			this.timer.Dispose();
			this.Close();
		}

		private void ZoekNaarPresentatieBestand(Object myObject, EventArgs myEventArgs)
		{
            if (File.Exists(this.locatieBestand))
            {
                provisieUniverse tempUniverse = new provisieUniverse();
                //open het document
                XmlDocument presentatieXML = new XmlDocument();
                try
                {
                    presentatieXML.Load(this.locatieBestand);
                }
                catch (Exception e) when (e is XmlException || e is IOException)
                {
                    // A file that is still being written is read again at the next tick.
                    return;
                }
                // The same Eigenschappen object is shared by the presentation, the universe and
                // the presentation settings.
                tempUniverse.Presentatie = new Presentation(presentatieXML, this.eig, false);
                tempUniverse.Eigenschappen = this.eig;
                tempUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(tempUniverse.Eigenschappen);
                // A file without sheets is ignored, and the check repeats on the next tick.
                if (tempUniverse.Presentatie.Sheets.Count != 0)
                {
                    FullscreenForm voorstelling = new FullscreenForm(tempUniverse, this.locatieBestand);
                    // The timer must stop before ShowDialog, because its nested message loop would
                    // otherwise keep firing ticks and open the presentation again.
                    timer.Stop();
                    voorstelling.ShowDialog();
                    voorstelling.Dispose();
                    this.Close();
                }
            }
		}
		/// <summary>
		/// Verwijderd alle resources die gebruikt worden.
		/// </summary>
		/// <param name="disposing">true als managed resources moeten worden verwijderd, anders false.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			if(disposing)
			{
				timer.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.annuleerknop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(360, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Het systeem zoekt naar het presentatiebestand. Een moment geduld A.U.B.";
            // 
            // annuleerknop
            // 
            this.annuleerknop.Location = new System.Drawing.Point(12, 57);
            this.annuleerknop.Name = "annuleerknop";
            this.annuleerknop.Size = new System.Drawing.Size(75, 23);
            this.annuleerknop.TabIndex = 1;
            this.annuleerknop.Text = "Annuleren";
            this.annuleerknop.UseVisualStyleBackColor = true;
            this.annuleerknop.Click += new System.EventHandler(this.annuleerknop_Click);
            // 
            // waitWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(383, 92);
            this.Controls.Add(this.annuleerknop);
            this.Controls.Add(this.label1);
            this.Name = "waitWindow";
            this.Text = "Zoeken naar presentatiebestand";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
