/*
 * Edits a settings object one field at a time. The constructor reads each value through a getter
 * into an input control that it generates. The OK handler writes each control back through the
 * matching setter and then closes with DialogResult.OK. Annuleren only closes, so no setter is
 * called. Controls are placed by a shared counter, twelve to a column, so the order of the helper
 * calls in the constructor is also the layout on screen. Numeric getters give strings that are
 * parsed and clamped, and numeric setters receive integer strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Toont alle eigenschappen met een eigen invoerveld; OK schrijft ze terug in eigenschappen,
    /// Annuleren schrijft niets. De IP VERDELING en WIJZIGINGSVERDELING hebben hun eigen dialogen.
    /// </summary>
    public class EigenschappenForm : Form
    {
        /// <summary>
        /// OK writes the edited values into this object through its setters; reading it before OK
        /// gives the values the dialog was opened with.
        /// </summary>
        public Eigenschappen eigenschappen;

        /// <summary>
        /// Counts the fields placed so far; voegToe takes the column from count / 12 and the row
        /// from count % 12, then increments it.
        /// </summary>
        private int aantalVelden = 0;

        private NumericUpDown weergaveduurSlides, weergaveduurRegels, fontSizeHeader, fontSizeContent,
            margeTop, margeRechts, margeOnder, margeLinks, ontwerpBreedte, ontwerpHoogte, weergaveScherm;
        /// <summary>
        /// Five widths in the fixed order groep, vak, uur, docent, lokaal; index i matches index i
        /// of getKolomBreedtesInList and argument i of setKolomBreedtes.
        /// </summary>
        private NumericUpDown[] kolomBreedtes = new NumericUpDown[5];
        private TextBox achtergrondkleur, font, fontKleur, separator, monitorNaam, presentatieLocatie;
        private CheckBox wijzigingenVraag, presentatieModus;
        private Button OKknop;
        private Button annuleerKnop;

        public EigenschappenForm(Eigenschappen e)
        {
            this.eigenschappen = e;

            // Each helper call takes the next free slot, so moving a line here moves its field on
            // screen; the 24 calls fill exactly two columns of twelve.
            this.weergaveduurSlides = this.getal("Weergaveduur per sheet (ms)", e.getWeergaveduurSlides(), 0, 600000);
            this.weergaveduurRegels = this.getal("Weergaveduur per regel (ms)", e.getWeergaveduurRegels(), 0, 600000);
            this.achtergrondkleur = this.tekst("Achtergrondkleur", e.getAchtergrondkleurSlides());
            this.font = this.tekst("Font", e.getFontSlides());
            this.fontKleur = this.tekst("Fontkleur", e.getFontKleurSlides());
            this.fontSizeHeader = this.getal("Fontgrootte header", e.getFontSizeHeader(), 1, 500);
            this.fontSizeContent = this.getal("Fontgrootte regels", e.getFontSizeContent(), 1, 500);
            this.margeTop = this.getal("Bovenmarge", e.getMargeTop(), 0, 1000);
            this.margeRechts = this.getal("Rechtermarge", e.getMargeRechts(), 0, 1000);
            this.margeOnder = this.getal("Ondermarge", e.getMargeOnder(), 0, 1000);
            this.margeLinks = this.getal("Linkermarge", e.getMargeLinks(), 0, 1000);
            string[] kolommen = { "groep", "vak", "uur", "docent", "lokaal" };
            // The loop reads indexes 0 to 4, so this list needs at least five entries or the
            // constructor throws.
            List<int> breedtes = e.getKolomBreedtesInList();
            for (int i = 0; i < this.kolomBreedtes.Length; i++)
            {
                // The list holds ints, so each width is turned back into a string to go through
                // the same parse-and-clamp path as the other numbers.
                this.kolomBreedtes[i] = this.getal("Kolombreedte " + kolommen[i], breedtes[i].ToString(), 0, 100);
            }
            this.separator = this.tekst("Separator", e.getSeparator());
            // A stored value outside 800–1920 or 600–1080 is clamped by getal, so opening the
            // dialog and pressing OK can already change it, e.g. 640 becomes 800.
            this.ontwerpBreedte = this.getal("Ontwerpbreedte", e.getOntwerpBreedte(), 800, 1920);
            this.ontwerpHoogte = this.getal("Ontwerphoogte", e.getOntwerpHoogte(), 600, 1080);
            this.monitorNaam = this.tekst("Naam monitor", e.getMonitorNaam());
            this.wijzigingenVraag = this.vink("Wijzigingsvraag overslaan", e.getWijzigingenVraagNegeren());
            this.presentatieModus = this.vink("Presentatiemodus", e.getPresentatieModus());
            this.presentatieLocatie = this.tekst("Presentatielocatie", e.getPresentatieLocatie());
            this.weergaveScherm = this.getal("Scherm", e.getWeergaveScherm(), 0, 99);

            this.OKknop = new Button();
            // The twelfth row starts at y 12 + 11 * 26 = 298, so buttons at y 330 sit just below
            // the last row of both columns.
            this.OKknop.Location = new System.Drawing.Point(12, 330);
            this.OKknop.Size = new System.Drawing.Size(75, 23);
            this.OKknop.Text = "OK";
            // OK uses a Click handler rather than a DialogResult so the values are written before
            // the form closes; it is not the AcceptButton, so Enter does not save.
            this.OKknop.Click += new EventHandler(this.OKknop_Click);
            this.annuleerKnop = new Button();
            this.annuleerKnop.Location = new System.Drawing.Point(93, 330);
            this.annuleerKnop.Size = new System.Drawing.Size(75, 23);
            this.annuleerKnop.Text = "Annuleren";
            // Annuleren closes through its DialogResult alone and writes nothing; as CancelButton
            // it also answers Escape.
            this.annuleerKnop.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.OKknop);
            this.Controls.Add(this.annuleerKnop);
            this.CancelButton = this.annuleerKnop;
            this.ClientSize = new System.Drawing.Size(620, 365);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Eigenschappen";
        }

        // Zet een label met een invoerveld op de volgende plek: twaalf velden per kolom.
        private void voegToe(string omschrijving, Control invoer)
        {
            // Example: counter 12 (the 13th field) lands at x 317, y 12, the top of the second
            // column; counter 11 lands at x 12, y 298.
            int x = 12 + (this.aantalVelden / 12) * 305;
            int y = 12 + (this.aantalVelden % 12) * 26;
            Label label = new Label();
            label.Text = omschrijving;
            label.Location = new System.Drawing.Point(x, y + 3);
            label.Size = new System.Drawing.Size(160, 20);
            // The input starts 165 pixels in, just past the 160-pixel label.
            invoer.Location = new System.Drawing.Point(x + 165, y);
            invoer.Width = 125;
            this.Controls.Add(label);
            this.Controls.Add(invoer);
            this.aantalVelden++;
        }

        // Gehele getallen komen uit een veld dat alleen gehele getallen geeft, want ze worden later met Int32.Parse gelezen.
        private NumericUpDown getal(string omschrijving, string waarde, int minimum, int maximum)
        {
            NumericUpDown veld = new NumericUpDown();
            veld.Minimum = minimum;
            veld.Maximum = maximum;
            // Int32.Parse throws on a non-integer string. A parsed value is clamped before Value
            // is set, which otherwise throws outside Minimum..Maximum; e.g. 2000 with maximum 1920
            // becomes 1920.
            veld.Value = Math.Max(minimum, Math.Min(maximum, Int32.Parse(waarde)));
            this.voegToe(omschrijving, veld);
            return veld;
        }

        // Een getypt getal met decimalen wordt afgekapt tot een geheel getal.
        private static string waarde(NumericUpDown veld)
        {
            return ((int)veld.Value).ToString();
        }

        private TextBox tekst(string omschrijving, string waarde)
        {
            TextBox veld = new TextBox();
            veld.Text = waarde;
            this.voegToe(omschrijving, veld);
            return veld;
        }

        private CheckBox vink(string omschrijving, bool waarde)
        {
            CheckBox veld = new CheckBox();
            veld.Checked = waarde;
            this.voegToe(omschrijving, veld);
            return veld;
        }

        private void OKknop_Click(object o, EventArgs e)
        {
            // The setters follow the constructor's field order, and each numeric setter gets an
            // integer string from waarde.
            this.eigenschappen.setWeergaveduurSlides(waarde(this.weergaveduurSlides));
            this.eigenschappen.setWeergaveduurRegels(waarde(this.weergaveduurRegels));
            this.eigenschappen.setAchtergrondkleurSlides(this.achtergrondkleur.Text);
            this.eigenschappen.setFontSlides(this.font.Text);
            this.eigenschappen.setFontKleurSlides(this.fontKleur.Text);
            this.eigenschappen.setFontSizeHeader(waarde(this.fontSizeHeader));
            this.eigenschappen.setFontSizeContent(waarde(this.fontSizeContent));
            this.eigenschappen.setMargeTop(waarde(this.margeTop));
            this.eigenschappen.setMargeRechts(waarde(this.margeRechts));
            this.eigenschappen.setMargeOnder(waarde(this.margeOnder));
            this.eigenschappen.setMargeLinks(waarde(this.margeLinks));
            this.eigenschappen.setKolomBreedtes(waarde(this.kolomBreedtes[0]), waarde(this.kolomBreedtes[1]),
                waarde(this.kolomBreedtes[2]), waarde(this.kolomBreedtes[3]), waarde(this.kolomBreedtes[4]));
            this.eigenschappen.setSeparator(this.separator.Text);
            this.eigenschappen.setOntwerpBreedte(waarde(this.ontwerpBreedte));
            this.eigenschappen.setOntwerpHoogte(waarde(this.ontwerpHoogte));
            this.eigenschappen.setMonitorNaam(this.monitorNaam.Text);
            this.eigenschappen.setWijzigingenVraag(this.wijzigingenVraag.Checked);
            this.eigenschappen.setPresentatieModus(this.presentatieModus.Checked);
            this.eigenschappen.setPresentatieLocatie(this.presentatieLocatie.Text);
            this.eigenschappen.setWeergaveScherm(waarde(this.weergaveScherm));
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
