namespace WindowsApplication1
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using System.Net;
    using System.Xml;

    /// <summary>
    /// Is de hoofdapplicatieklasse. Deze managed alle andere weergaven, en
    /// bevat onder andere de verschillende menus, de weergave van het beeld rechts, en de kleine bewerkknoppen linksboven.
    /// Ook handelt deze klasse het importeren van roosterwijzigingen af, en kan deze rekenen met de XML presentatiebestanden.
    /// </summary>
    public class MainApplicationForm : Form
    { 
        //  VARIABELEN
        private provisieUniverse provisieUniverse = new provisieUniverse(); // Is de variabele die alle verschillende objecten in deze Provisie bevat.
        /// <summary>
        /// Every sheet made by addNewSlide gets this name and title, both in a new presentation and
        /// when inserted into an open one.
        /// </summary>
        private static string NAAMNIEUWESHEET = "[Nieuwe Opmerking]";
        private static string TITELNIEUWESHEET = "Opmerking";

        public string[][] regelHouder;                                          // De regelhouder bevat hele splitse delen van het importbestand, niet per se op regels gesplitst.
        public string[][] presentatieVerdelerOverMonitoren;                     // Bevat de verdeling van de monitoren die moeten worden gebruikt voor het presenteren als meerdere computers gelijktijdig wordt bekeken.

        //  INTERFACE ZAKEN : Componenten van de hoofdapplicatie
        private System.ComponentModel.IContainer components;


        // Opbouw: 

        // BestandsMenu + tools
        private System.Windows.Forms.MenuStrip menuStrip1;                      //   Top menu's
        private System.Windows.Forms.ToolStripMenuItem bestandToolStripMenuItem;                //    Bestand
        private System.Windows.Forms.ToolStripMenuItem nieuwToolStripMenuItem;                  //     Nieuw
        private System.Windows.Forms.ToolStripMenuItem achtergrondImporterenMenuItem;          //     Importeer Achtergrond
        private System.Windows.Forms.ToolStripMenuItem importeerWijzigingenToolStripMenuItem;  //     Importeer Wijzigingen
        private System.Windows.Forms.ToolStripMenuItem openenToolStripMenuItem;                 //     Openen
        private System.Windows.Forms.ToolStripMenuItem opslaanToolStripMenuItem;                //     Opslaan
        private System.Windows.Forms.ToolStripMenuItem sluitenToolStripMenuItem;                //     Sluiten
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;                   //     Exit
        private System.Windows.Forms.ToolStripMenuItem beeldToolStripMenuItem;                  //   Beeld
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;                   //   Help (leg uit)
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem overToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;                      //   Uitklap bewerk knoppen
        private System.Windows.Forms.StatusStrip statusStrip1;                  //   StatusBalk
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;//     StatusLabel
        private System.Windows.Forms.ToolStripMenuItem optiesToolStripMenuItem;                 //     Opties
        private System.Windows.Forms.ToolStripMenuItem eigenschappenToolStripMenuItem;          //     Eigenschappen
        private System.Windows.Forms.ToolStripMenuItem startLichtkrantToolStripMenuItem;        //     Start Lichtkrant
        private System.Windows.Forms.ToolStripMenuItem opslaanAlsToolsStripMenuItem;            //     Opslaan als
        private ToolStripMenuItem verdeelLichtkrantOverMonitoren;               //     Verdeelwijze bij meerdere computers
        private ToolStripMenuItem presentatieToolStripMenuItem;
        private ToolStripMenuItem opmerkingenImporteren;
        private ToolStripButton openToolStripButton;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton startVoorstellingToolBarIcon;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton newSlideToolStripButton;
        private ToolStripButton changeSlideToolStripButton;
        private ToolStripButton removeSlideToolStripButton;
        private ToolStripMenuItem sheetverdelerToolStripMenuItem;
        private ToolStripMenuItem presentatieComprimeren;
        private ToolStripMenuItem schrijfNaarHTML;
        private ToolStripMenuItem zoekServerToolStripMenuItem;                  //     Wacht op een verbinding (luisteren)
        private ToolStripMenuItem zoekClientToolStripMenuItem;                  //     Maak een verbinding (verbinden)
        
        // Interface elementen
        private SheetControlPanel sheetControlPanel;                            // Het paneel links bovenin de hoofdapplicatie
        private SheetPreview sheetPreview;                                      // De sheetpreview

        /// <summary>
        /// De standaardconstructor voor deze klasse. Dit zet de interface op.
        /// </summary>
        public MainApplicationForm()
        {
            // Zet de interface op.
            this.InitializeComponent();

            this.updateDeInterface();
        }

        /// <summary>
        /// Deze constructor kan gebruikt worden om de Provisie toepassing op te zetten als Clientapplicatie.
        /// </summary>
        /// <param name="eig"><![CDATA[<]]>c>Eigenschappen<![CDATA[</]]>c> object dat aan gegeven kan worden om de Lichtkrant in te lezen.</param>
        public MainApplicationForm(Eigenschappen eig)
        {
            // Zet de gegeven eigenschappen en de monitorverdeling in eigenschappen.
            this.provisieUniverse.Eigenschappen = eig;
            // Eigenschappen and both splits are set before InitializeComponent, because that
            // method reads the design width and height from Eigenschappen.
            this.provisieUniverse.MonitorVerdeling = new MonitorVerdeelMatrix(this.provisieUniverse.Eigenschappen.getMonitorVerdeling());
            this.provisieUniverse.WijzigingsVerdeling = new WijzigingsVerdeelMatrix(this.provisieUniverse.Eigenschappen.getWijzigingVerdeling());

            // Zet de interface op.
            this.InitializeComponent();

            this.updateDeInterface();

            // Als deze programma bedoeld is als presentatiescherm, zet dan ook een ander bericht op.
            if (eig.getPresentatieModus())
            {
                waitWindow ww = new waitWindow(eig.getPresentatieLocatie(), eig);
                // ShowDialog blocks, so this constructor only finishes after the wait window
                // closes.
                ww.ShowDialog();
                ww.Dispose();

                // Maak de muis weer zichtbaar.
                Cursor.Show();
            }
        }

        /// <summary>
        /// Zorgt dat de interface op alle knoppen wordt aangepast op alle relevante veranderingen die op dit moment gemaakt zijn.
        /// </summary>
        public void updateDeInterface()
        {
            // Als er geen presentatie is, of geen sheets kunnen veel acties nog niet plaats vinden.
            bool presentatieMetSheets = false;
            // The flag is true only when a presentation with at least one sheet exists, and all
            // the controls below follow it.
            if (this.provisieUniverse.Presentatie == null || this.provisieUniverse.Presentatie.Sheets == null)
            {
                presentatieMetSheets = false;
            } 
            else
            {
                presentatieMetSheets = this.provisieUniverse.Presentatie.Sheets.Count > 0;
            }

            // Alle controles die blokkeren, kunnen aan de hand van het bovenstaande aan/uit.
            this.opslaanAlsToolsStripMenuItem.Enabled = presentatieMetSheets;        // De Opslaan als knop.
            this.opslaanToolStripMenuItem.Enabled = presentatieMetSheets;            // De opslaan knop.
            this.schrijfNaarHTML.Enabled = presentatieMetSheets;                     // De schrijf-naar-HTML knop
            this.startLichtkrantToolStripMenuItem.Enabled = presentatieMetSheets;    // De start Lichtkrant knop.
            this.startVoorstellingToolBarIcon.Enabled = presentatieMetSheets;        // De start Lichtkrant knop in de toolstrip.
            this.sluitenToolStripMenuItem.Enabled = presentatieMetSheets;            // De sluit knop.
            this.presentatieComprimeren.Enabled = presentatieMetSheets;              // Comprimeerknop.

            // importeerWijzigingsverdeling mag altijd.
            this.importeerWijzigingenToolStripMenuItem.Enabled = true;

            // Geen interface elementen, maar verander de tekst in de titelbalk.
            this.setTitelBalkTekst();
        }

        /// <summary>
        /// Zet de tekst in de titelbalk zoals wenselijk.
        /// </summary>
        private void setTitelBalkTekst()
        {
            string titelBalkTekst = "Provisie ";

            // Kijk of we wel een presentatie geopend hebben.
            if (this.provisieUniverse != null && this.provisieUniverse.Presentatie != null)
            {
                // Als de presentatie nog nergens is opgeslagen, schrijf dat erbij.
                if (this.provisieUniverse.Presentatie.Locatie != "")
                {
                    titelBalkTekst += "[" + this.provisieUniverse.Presentatie.Locatie + "]";
                }
                else
                {
                    titelBalkTekst += "[Nog niet opgeslagen]";
                }

                // Als er iets aan de hand van de laatste save is aangepast, voeg een * toe aan de titelbalk.
                if (this.provisieUniverse.Presentatie.isDirty())
                {
                    titelBalkTekst += " *";
                }
            }


            // Zet de tekst in de titelbalk.
            this.Text = titelBalkTekst;
        }

        #region Methodes die in het menu kunnen worden aangeroepen.
        /// <summary>
        /// Maakt een nieuwe presentatie aan.
        /// </summary>
        /// <param name="sender">Degene die de methode heeft aangeroepen.</param>
        /// <param name="e">De eventarguments van deze methode.</param>
        private void nieuwToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vraag eerst of de huidige presentatie met wijzigingen opgeslagen moet worden.
            if (!this.vraagOmOpTeSlaan())
            {
                return;
            }

            // Maak een nieuwe presentatie aan op basis van de algemene eigenschappen.
            this.provisieUniverse.Presentatie = new Presentation(null, this.provisieUniverse.Eigenschappen, true);
            this.provisieUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(this.provisieUniverse.Eigenschappen);
            this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;

            // Bereken de beelden, en zet de active_sheet op de eerst-zichtbare sheet.
            this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);
            // active_sheet is static on Presentation and shared by every instance, so it is reset
            // for the new presentation.
            Presentation.active_sheet = 0;

            // Zet de zojuist gemaakte presentatie als input voor de pagina.
            this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[0]);
            this.sheetControlPanel.UpdateDeContainer();

            this.updateDeInterface();
        }

        /// <summary>
        /// Neemt hij het <![CDATA[<]]>c>provisieUniverse.WijzigingsVerdeling<![CDATA[</]]>c> over uit een bestand op de locatie die gekozen
        /// kan worden in de <![CDATA[<]]>c>Dialog<![CDATA[</]]>c>.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De eventarguments van deze methode.</param>
        private void importeerWijzigingen(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Text Bestand|*.TXT";
            // als de user niks gekozen heeft, stop.
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Importeer het bestand.
            this.importeerProvisieExportBestand(ofd.FileName, e);
            this.updateDeInterface();
        }

        /// <summary>
        /// Importeer een achtergrond.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De eventarguments van deze methode.</param>
        private void importeerAchtergrond(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "PNG Bestand|*.PNG";

            // Importeer de achtergrond uit een bestand alleen als de gebruiker dit wil.
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string bestandsLocatie = ofd.FileName;
            // The chosen image always lands in the program folder as achtergrond.png, replacing
            // any earlier one, and opslaan later copies it next to each saved presentation. This
            // needs write access to the program folder.
            string doelLocatie = Application.StartupPath + "/achtergrond.png";

            try
            {
                // Kopieer het bestand naar de juiste plek.
                System.IO.File.Copy(bestandsLocatie, doelLocatie, true);
            }
            catch (Exception)
            {
                MessageBox.Show("Het bestand kon niet worden gekopieerd naar de map waar Provisie in is geinstalleerd.");
            }

            this.updateDeInterface();
            return;
        }

        /// <summary>
        /// Neemt een Provisie-export bestand over op de gevraagde locatie.
        /// </summary>
        /// <param name="locatie">De locatie op het bestandssysteem van het te importeren bestand.</param>
        /// <param name="e">Eventargs van deze methode.</param>
        private bool importeerProvisieExportBestand(string locatie, EventArgs e)
        {
            string inhoud;
            StreamReader streamReader;
            try
            {
                streamReader = new StreamReader(locatie);
                // ReadToEnd reads the whole file at once. StreamReader honours a byte-order mark
                // and otherwise reads UTF-8.
                inhoud = streamReader.ReadToEnd();
                streamReader.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
                return false;
            }

            // Als er niks in het bestand staat, neem deze dan niet over.
            if (inhoud.Length == 0)
            {
                MessageBox.Show("U heeft een leeg bestand aangewezen. " +
                    "Provisie zal hier niets mee doen.");
                return false;
            }
            

            // Verwijder het vorige SheetControlslijstje.
            this.sheetControlPanel.SheetControls = null;

            // Splits het bestand op ######## en sla het deel op waar alle roosterwijzigingen bij staan.
            string[] splitter = { "########\tGROEPEN" };
            // The marker line "########\tGROEPEN" splits the export in two: the change lines
            // before it land at index 0 and the group lines after it at index 1. Empty parts are
            // dropped, so a file with nothing before or after the marker gets fewer than two parts
            // and is refused below.
            string[] splitBestand = inhoud.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

            // Dit bestand is niet correct, informeer de gebruiker
            if (splitBestand.Length < 2)
            {
                MessageBox.Show("Het bestand dat u aangewezen heeft is geen correct provisiebestand of bevat geen roosterwijzigingen.", 
                    "Geen presentatie gemaakt",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning
                );
                // This returns true, not false, so openenToolStripMenuItem_Click still runs its
                // layout step, which acts on whatever presentation is already open.
                return true;
            }

            // Sla de strings op in het andere array.
            this.regelHouder = new string[splitBestand.Length][];
            for (int i = 0; i < splitBestand.Length; i++)
            {
                string[] regelSplitter = { "\r\n", "\n" };
                // Lines end in "\r\n" or a bare "\n", and blank lines vanish.
                this.regelHouder[i] = splitBestand[i].Split(regelSplitter, StringSplitOptions.RemoveEmptyEntries);
            }

            // Vraag de gebruiker om de wijzigingsverdeler te veranderen aan de hand van het import-bestand.
            DialogResult wilDeGebruikerDeWijzigingsVerdelerAanpassen = DialogResult.None;
            // With the question switched off in the properties, the stored split is used
            // unchanged.
            if (this.provisieUniverse.Eigenschappen.getWijzigingenVraagNegeren())
            {
                wilDeGebruikerDeWijzigingsVerdelerAanpassen = DialogResult.No;
            }
            else
            {
                wilDeGebruikerDeWijzigingsVerdelerAanpassen = MessageBox.Show(
                    "Wilt u de wijzigingsverdeling overnemen uit het bestand?",
                    "Nieuwe Wijzigingsverdeling",  
                    MessageBoxButtons.YesNo);
            }

            // Maak de verdeler aan.
            if (wilDeGebruikerDeWijzigingsVerdelerAanpassen == DialogResult.Yes)
            {
                // The six lists are parallel. Entry i of each list belongs to keyword i, and
                // maakPresentatieUitImport reads them all by that same index, so they must be
                // filled together and stay equally long. They are replaced on the live
                // WijzigingsVerdeling, so this import uses them even when the editor below is
                // closed without storing a result.
                this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord = new List<string>(this.regelHouder[1].Length);
                this.provisieUniverse.WijzigingsVerdeling.Stamklassen = new List<List<string>>(this.regelHouder[1].Length);
                this.provisieUniverse.WijzigingsVerdeling.VervangLessenTonen = new List<bool>(this.regelHouder[1].Length);
                this.provisieUniverse.WijzigingsVerdeling.VervallenLessenTonen = new List<bool>(this.regelHouder[1].Length);
                this.provisieUniverse.WijzigingsVerdeling.AfdelingenVerwijderen = new List<bool>(this.regelHouder[1].Length);
                this.provisieUniverse.WijzigingsVerdeling.LegeSheetToestaan = new List<bool>(this.regelHouder[1].Length);

                for (int i = 0; i < this.regelHouder[1].Length; i++ )
                {
                    string zin = this.regelHouder[1][i];
                    char[] splitChar = { '\t' };
                    // A group line is tab-separated, with the keyword first and then its class
                    // groups. For "HAVO\t4H1\t4H2\t#allen" the keyword is "HAVO" and the classes
                    // are 4H1 and 4H2; "#allen" is never kept as a class.
                    string[] zinArray = zin.Split(splitChar, StringSplitOptions.RemoveEmptyEntries);
                    List<string> stamklassen = new List<string>(zinArray.Length - 1);
                    for (int x = 1; x < zinArray.Length; x++)
                    {
                        if (zinArray[x] != "#allen")
                        {
                            stamklassen.Add(zinArray[x]);
                        }
                    }

                    this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord.Add(zinArray[0]);
                    this.provisieUniverse.WijzigingsVerdeling.Stamklassen.Add(stamklassen);
                    // These are the defaults for an imported keyword: replacement and cancelled
                    // lessons are shown, and group names keep their dotted prefix.
                    // LegeSheetToestaan false means a "Geen wijzigingen" sheet is added when the
                    // keyword gets no changes.
                    this.provisieUniverse.WijzigingsVerdeling.VervangLessenTonen.Add(true);
                    this.provisieUniverse.WijzigingsVerdeling.LegeSheetToestaan.Add(false);
                    this.provisieUniverse.WijzigingsVerdeling.VervallenLessenTonen.Add(true);
                    this.provisieUniverse.WijzigingsVerdeling.AfdelingenVerwijderen.Add(false);
                }

                
                // The editor writes to the properties file only when it comes back filled.
                // Otherwise the split read from the file above stays in memory, for this import
                // only.
                this.bewerkWijzigingsverdeler_Click(this, e);
            }
            
            // Maak een nieuwe presentatie uit de import.
            this.maakPresentatieUitImport();
            // A split taken from the file served this import only; the stored split is in use again.
            this.provisieUniverse.WijzigingsVerdeling = new WijzigingsVerdeelMatrix(this.provisieUniverse.Eigenschappen.getWijzigingVerdeling());
            
            return true;
        }

        /// <summary>
        /// Opent een <![CDATA[<]]>c>Presentation<![CDATA[</]]>c>.
        /// </summary>
        /// <param name="locatie">De locatie waarop de Presentatie zich bevindt.</param>
        /// <param name="e">De <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van deze methode.</param>
        /// <returns>Is <![CDATA[<]]>c>true<![CDATA[</]]>c> als de open succesvol is.</returns>
        private bool openPresentatieOpLocatie(string locatie, EventArgs e)
        {
            // Haal de presentatie uit het bestand.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(locatie);
                
                this.provisieUniverse.Presentatie = new Presentation(doc, this.provisieUniverse.Eigenschappen, true);
                // Locatie is set here so that a later plain save writes back to this same file.
                this.provisieUniverse.Presentatie.Locatie = locatie; 

                // Als na het inlezen sheets aanwezig zijn, zet de kleintjes-pagina op de eerste sheet,
                // en zet de active_sheet variabele op 0.
                if (this.provisieUniverse.Presentatie.Sheets.Count > 0)
                {
                    this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;
                    
                    // Bereken de beelden, en zet de active_sheet op de eerst-zichtbare sheet.
                    this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);
                    Presentation.active_sheet = 0;

                    // Zet de zojuist geladen presentatie als input voor de pagina.
                    this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[0]);
                    this.sheetControlPanel.UpdateDeContainer();
                    this.updateDeInterface();
                }
            } 
            // Maak de gebruiker duidelijk dat de XML-structuur onjuist is, en toon de reden.
            catch (XmlException e2)
            {
                MessageBox.Show("Het aangewezen XML bestand is niet correct. Het systeem gaf als reden: " + e2.Message,
                    "Probleem bij inlezen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
            catch
            {
                MessageBox.Show("Het aangewezen XML bestand is niet correct.",
                    "Probleem bij inlezen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Open een presentatie uit een bestand.
        /// </summary>
        /// <param name="sender">Afzender van deze methode (interface related).</param>
        /// <param name="e">Eventargs van deze methode (interface related).</param>
        private void openenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Maak het mogelijk om een bestand te zoeken.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML Bestand|*.xml|Tekst Bestand|*.txt|Alle Bestanden|*.*";

            // Zou de gebruiker iets hebben gekozen?
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Als het bestand een .XML bestand is, zo ja, open het dan als XML.
            if (ofd.FileName.EndsWith(".XML", true, System.Globalization.CultureInfo.CurrentCulture))
            {
                if (!this.vraagOmOpTeSlaan() || !this.openPresentatieOpLocatie(ofd.FileName, e))
                {
                    return;
                }
            }

            // Anders, probeer het als een Lichtkrant-export bestand te importeren.
            else
            {
                if (!this.importeerProvisieExportBestand(ofd.FileName, e))
                {
                    return;
                }
            }

            // Als er na het inlezen een presentatie is, zet de PresentatieEigenschappen
            // gelijk aan een clone van het prototype.
            if (this.provisieUniverse.Presentatie != null)
            {
                // After either path the presentation's layout is rebuilt from the current program
                // properties, so layout values stored in an opened XML file are not kept.
                this.provisieUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(this.provisieUniverse.Eigenschappen);

                // Zet de presentatie.
                this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);
                this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.getActiveSheet());
            }

            this.updateDeInterface();
        }

        /// <summary>
        /// Slaat de huidige presentatie op.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void opslaanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.opslaan(false);
        }

        /// <summary>
        /// Geeft eerst aan dat er opgeslagen moet worden als de huidige presentatie nog niet opgeslagen is, en 
        /// geeft dan aan of de gebruiker wil opslaan.
        /// </summary>
        /// <returns>True als de gebruiker Annuleren niet heeft gedrukt, en na Ja de presentatie is opgeslagen.</returns>
        private bool vraagOmOpTeSlaan()
        {
            // There is nothing to ask when there is no presentation or nothing has changed since
            // the last save; closing then goes on.
            if (this.provisieUniverse.Presentatie != null && this.provisieUniverse.Presentatie.isDirty())
            {
                DialogResult opslaan = MessageBox.Show("De huidige presentatie bevat wijzigingen die nog niet opgeslagen zijn. Wilt u de presentatie opslaan?",
                        "Opslaan",
                    MessageBoxButtons.YesNoCancel);

                // Als de gebruiker op cancel klikt, stop met afsluiten.
                if (opslaan == DialogResult.Cancel)
                {
                    return false;
                }

                // Als er duidelijk is opgegeven dat de gebruiker wil opslaan, sla de presentatie dan op.
                else if (opslaan == DialogResult.Yes)
                {
                    // Closing goes on only when a file was written, which leaves the presentation clean.
                    this.opslaan(false);
                    return !this.provisieUniverse.Presentatie.isDirty();
                }

                // Als de gebruiker op Nee drukt, sla niet op en ga gewoon door met afsluiten.
                
            }

            return true;
        }

        /// <summary>
        /// Sluit de huidige presentatie.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void sluitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vraag aan de gebruiker of de huidige presentatie wel gesloten kan worden iets is gewijzigd.
            if (!this.vraagOmOpTeSlaan())
            {
                return;
            }
            // Sluit de presentatie door op null te zetten.
            this.provisieUniverse.Presentatie = null;
            // -1 marks "no selection" for changeSelectedSlide and removeSlide.
            Presentation.active_sheet = -1;
            this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;
            this.sheetControlPanel.UpdateDeContainer();
            this.sheetPreview.ChangeSheetToPreview(null);

            this.updateDeInterface();
        }

        /// <summary>
        /// Sluit de applicatie af.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();                   
        }

        /// <summary>
        /// Toont de wijzigingsverdeler, en slaat de gekozen verdeling op in de eigenschappen.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void bewerkWijzigingsverdeler_Click(object sender, EventArgs e)
        {
            Wijzigingsverdeler wd = new Wijzigingsverdeler(this.provisieUniverse.WijzigingsVerdeling);
            wd.ShowDialog();

            // A null result leaves the current split and the properties file untouched.
            if (wd.WijzigingsverdelerCont == null)
            {
                return;
            }

            // Als de wijzigingsverdeler toch niet gevuld is, toon dit aan de gebruiker, en zet de WijzigingsVerdeler dan niet om.
            if (!wd.WijzigingsverdelerCont.BenIkGevuld())
            {
                // An empty split is refused, since an import with it would make no sheets; the
                // previous split stays in use.
                MessageBox.Show(this, 
                    "Als u geen sleutelwoorden aan stamklassen hangt kan er geen presentatie worden gemaakt. U geeft immers op dat geen van de" +
                    " roosterwijzigingen in de lichtkrant moeten worden opgenomen. Als u gebruik wilt maken van het importeren van roosterwijzigingen," +
                    " dan raden wij u aan om de wijzigingsverdeling toch te vullen. De standaard invulling vanuit het bestand zal voor elke afdeling" +
                    " een sheet maken.",
                    "Waarschuwing",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            this.provisieUniverse.WijzigingsVerdeling = wd.WijzigingsverdelerCont;
            // The split is stored as a single string in the properties and written to disk
            // straight away.
            this.provisieUniverse.Eigenschappen.setWijzigingVerdeling(this.provisieUniverse.WijzigingsVerdeling.OnnummerDeWijzigingsRegelsNaarEenString(false));
            this.provisieUniverse.Eigenschappen.schrijfEigenschappenWegNaarBestand();
        }

        /// <summary>
        /// Voegt een slide toe.
        /// </summary>
        /// <param name="o">De afzender van het bericht.</param>
        /// <param name="e">De <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van het bericht.</param>
        protected void addNewSlide(object o, EventArgs e)
        {
            // Als er geen presentatie is geladen, maak dan een nieuwe Presentation aan.
            // Zet de opslaan als knop wel aan.
            if (this.provisieUniverse.Presentatie == null || this.provisieUniverse.Presentatie.Sheets.Count == 0)
            {
                // Introduceer een nieuwe presentatie, met een lege sheet
                List<Sheet> nieuweSheets = new List<Sheet>(1);
                // A presentation with zero sheets is treated like none and is replaced by a new
                // one holding one empty remark sheet.
                nieuweSheets.Add(new Sheet(TITELNIEUWESHEET, NAAMNIEUWESHEET, new List<List<string>>(0), new List<string>(0)));
                this.provisieUniverse.Presentatie = new Presentation(nieuweSheets);

                // Neem de standaard eigenschappen in.
                this.provisieUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(this.provisieUniverse.Eigenschappen);

                Presentation.active_sheet = 0;
                this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;
                this.sheetControlPanel.SheetPreviewReference = this.sheetPreview;
                this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);

                // Als dit nodig is, stel dan de opslaanknoppen in.
                this.startLichtkrantToolStripMenuItem.Enabled = true;
                this.startVoorstellingToolBarIcon.Enabled = true;
                this.opslaanAlsToolsStripMenuItem.Enabled = true;
            }

            // Als er al een presentatie geopend is
            else
            {
                // The new sheet goes right after the selected one and becomes active. With sheet 2
                // selected it is inserted at 3, and active_sheet moves from 2 to 3.
                int ind_sel = Presentation.active_sheet;
                this.provisieUniverse.Presentatie.voegSheetToeAanPresentatieOpIndex(
                    new Sheet(TITELNIEUWESHEET, NAAMNIEUWESHEET, new List<List<string>>(0), new List<string>(0)), ind_sel + 1);
                Presentation.active_sheet++;
                this.sheetControlPanel.Index_Selected = Presentation.active_sheet;
            }

            this.provisieUniverse.Presentatie.setDirty();
            this.sheetControlPanel.UpdateDeContainer();
            this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[Presentation.active_sheet]);
            this.Invalidate(true);

            this.updateDeInterface();
            this.Update();
        }

        /// <summary>
        /// Wijzigt de geselecteerde slide.
        /// </summary>
        /// <param name="o">De afzender van het bericht.</param>
        /// <param name="e">De <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van het bericht.</param>
        protected void changeSelectedSlide(object o, EventArgs e)
        {
            // Als er geen slide is geselecteerd, wijzig deze dan niet.
            if (Presentation.active_sheet == -1)
            {
                return;
            }

            // Stel de opmerkingen van de geselecteerde sheet bij.
            SheetBewerker sb = new SheetBewerker(this.provisieUniverse.Presentatie.Sheets[Presentation.active_sheet]);
            sb.ShowDialog();
            // A cancelled edit changes nothing and does not mark the presentation as changed.
            if (sb.Geannuleerd)
            {
                return;
            }

            // The edited sheet returned by the dialog replaces the list entry, so the preview is
            // pointed at that object.
            this.provisieUniverse.Presentatie.Sheets[Presentation.active_sheet] = sb.TeBewerkenSheet;
            this.provisieUniverse.Presentatie.setDirty();


            this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[Presentation.active_sheet]);
            this.updateDeInterface();
        }

        /// <summary>
        /// Verwijdert de geselecteerde slide.
        /// </summary>
        /// <param name="o">De afzender van het bericht.</param>
        /// <param name="e">De <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van het bericht.</param>
        protected void removeSlide(object o, EventArgs e)
        {
            // Als er geen slide geselecteerd is, verwijder hem dan niet.
            if (Presentation.active_sheet == -1)
            {
                return;
            }

            // Verwijder het daadwerkelijke object.
            if (Presentation.active_sheet == 0)
            {
                // Removing sheet 0 keeps active_sheet at 0, so the next sheet, which moves into
                // that place, becomes active.
                this.provisieUniverse.Presentatie.Sheets.RemoveAt(Presentation.active_sheet);

                // Als er geen sheets meer zijn, stel dan de buttons in, en ook de active_sheet
                if (this.provisieUniverse.Presentatie.Sheets.Count == 0)
                {
                    // With the last sheet gone, -1 marks "no selection" for changeSelectedSlide
                    // and removeSlide.
                    Presentation.active_sheet = -1;
                    this.sheetPreview.ChangeSheetToPreview(null);

                    this.startLichtkrantToolStripMenuItem.Enabled = false;
                    this.startVoorstellingToolBarIcon.Enabled = false;
                    this.opslaanAlsToolsStripMenuItem.Enabled = false;
                }

                // Stel anders het voorbeeld in
                else
                {
                    this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[0]);
                }
            }
            else
            {
                this.provisieUniverse.Presentatie.Sheets.RemoveAt(Presentation.active_sheet);

                // Any other removal selects the previous sheet, so removing sheet 3 makes sheet 2
                // active.
                Presentation.active_sheet -= 1;

                this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.Sheets[Presentation.active_sheet]);
                this.sheetControlPanel.UpdateDeContainer();
            }

            // Herzet het scherm, en zet een bericht dat de presentatie nu bewerkt is.
            this.provisieUniverse.Presentatie.setDirty();
            this.sheetControlPanel.UpdateDeContainer();
            this.sheetControlPanel.Invalidate(true);
            this.sheetPreview.Invalidate();

            this.updateDeInterface();
        }

        /// <summary>
        /// Toont het eigenschappenscherm, waarop ALLE eigenschappen aangepast kunnen worden.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void eigenschappenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EigenschappenForm f = new EigenschappenForm(this.provisieUniverse.Eigenschappen);
            f.ShowDialog();

            if (f.DialogResult == DialogResult.OK)
            {
                this.provisieUniverse.Eigenschappen = f.eigenschappen;
                this.provisieUniverse.Eigenschappen.schrijfEigenschappenWegNaarBestand();

                // The design size is stored as text, and Int32.Parse throws on a value that is not
                // a whole number.
                this.sheetPreview.Width = Int32.Parse(this.provisieUniverse.Eigenschappen.getOntwerpBreedte());
                this.sheetPreview.Height = Int32.Parse(this.provisieUniverse.Eigenschappen.getOntwerpHoogte());

                if (this.provisieUniverse.Presentatie != null)
                {
                    // The open presentation gets a fresh layout from the new properties, and the
                    // preview is redrawn with it.
                    this.provisieUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(this.provisieUniverse.Eigenschappen);
                    this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);
                    this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.getActiveSheet());
                }
            }
        }

        /// <summary>
        /// Verdeelt de lichtkrantweergave over de monitoren, als het programma draait in client/serverviewmodus.
        /// </summary>
        /// <param name="o">De afzender van het bericht.</param>
        /// <param name="e">De <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van het bericht.</param>
        private void verdeelLichtkrantOverMonitoren_Click(object o, EventArgs e)
        {
            monitorVerdeler monitorVerd = new monitorVerdeler(this.provisieUniverse.Eigenschappen.getMonitorVerdeling());
            monitorVerd.ShowDialog();

            // The dialog's split is taken over whichever button closed the dialog, and it is
            // written straight to the properties file.
            this.provisieUniverse.MonitorVerdeling = monitorVerd.monitorVerdeling;

            this.provisieUniverse.Eigenschappen.setMonitorVerdeling(monitorVerd.monitorVerdeling.onnummerDeMonitorsNaarEenString(false));
            this.provisieUniverse.Eigenschappen.schrijfEigenschappenWegNaarBestand();
        }

        /// <summary>
        /// Importeert opmerkingen bij de huidige Presentatie.
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void importeerOpmerkingen(object sender, EventArgs e)
        {
            Presentation huidigePresentatie = this.provisieUniverse.Presentatie;
            // Remarks are only imported into an open presentation that has at least one sheet.
            if (huidigePresentatie == null || huidigePresentatie.Sheets.Count == 0)
            {
                return;
            }

            // Maak het mogelijk om een bestand te zoeken.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML Bestand|*.XML";

            // Zou de gebruiker iets hebben gekozen?
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Open de XML Presentatie
            XmlDocument doc = new XmlDocument();
            // With no resolver, references in the file to external resources are not followed.
            doc.XmlResolver = null;
            try
            {
                doc.Load(ofd.FileName);
            }
            catch (XmlException e2)
            {
                MessageBox.Show("Het aangewezen XML bestand is niet correct. Het systeem gaf als reden: " + e2.Message,
                    "Probleem bij inlezen",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            // The source presentation is built with the current program properties.
            Presentation opmerkingenBron = new Presentation(doc, this.provisieUniverse.Eigenschappen, true);

            if (opmerkingenBron.Sheets.Count == 0)
            {
                return;
            }

            // Neem de opmerkingen van sheets met dezelfde header over, of voeg sheets zonder regels toe aan de huidige presentatie.
            for (int i = 0; i < opmerkingenBron.Sheets.Count; i++ )
            {
                Sheet deBron = opmerkingenBron.Sheets[i];
                Sheet deAndere = huidigePresentatie.vindSheetMetNaam(deBron.Header);
                // Source sheets are matched by their header against the names of the current
                // sheets. When there is no match, or the match has no rows, only source sheets
                // without rows are taken over, appended at the end, and source sheets with rows
                // are skipped. A match that has rows takes both the sheet remarks and the per-row
                // remarks from the source.
                if (deAndere == null || deAndere.MijnRegels.Count == 0)
                {
                    if (deBron.MijnRegels.Count > 0)
                    {
                        continue;
                    }
                    huidigePresentatie.Sheets.Add(deBron);
                }
                else
                {
                    deAndere.neemOpmerkingenOver(deBron);
                    deAndere.neemOpmerkingenVanRegelsOver(deBron);
                    continue;
                }
            }

            // Stel de presentatie opnieuw in en return.
            this.provisieUniverse.Presentatie.setDirty();
            this.updateDeInterface();
            if (huidigePresentatie.Sheets.Count == 0)
            {
                return;
            }
            this.sheetControlPanel.UpdateDeContainer();
            this.sheetPreview.ChangeSheetToPreview(huidigePresentatie.Sheets[0]);            
        }
        
        /// <summary>
        /// Comprimeert de wijzigingen in de huidige presentatie zodanig dat het uitlezen van de presentatie graag minder lang zal duren.
        /// Presentatie-efficientie algorithme is behoorlijk O(n^2)
        /// </summary>
        /// <param name="sender">Het object dat de methode heeft aangeroepen.</param>
        /// <param name="e">De Eventargs van deze methode.</param>
        private void comprimeerWijzigingen(object sender, EventArgs e)
        {
            // Krijg de presentatie van de weergave, en controleer voor inhoud.
            if (this.provisieUniverse.Presentatie == null)
            {
                return;
            }
            List<Sheet> deSheets = this.provisieUniverse.Presentatie.Sheets;
            if (deSheets.Count == 0)
            {
                return;
            }

            // Hieronder verschijnen de nieuwe geoptimaliseerde sheets.
            List<Sheet> geoptimaliseerdePresentatie = new List<Sheet>(0); 

            // De huidige RoosterWijzigingContainer voor optimalisatie
            RoosterWijzigingContainer huidigeOptimalisatie = new RoosterWijzigingContainer();
            
            // Onthoud de naam, header en datum van 1 sheet, maak deze leeg en vul hem nog een keer opnieuw.
            string onthouden_naam   = deSheets[0].Naam;
            // Each run keeps the name and date of its first sheet and is laid out again under
            // them. A sheet that merges with nothing keeps its header; a merged run is laid out
            // under its name, as the import does, and numbered anew when it needs more sheets.
            string onthouden_header = deSheets[0].Header;
            DateTime onthouden_date = deSheets[0].GemaaktOp;

            // Itereer over alle sheets die geaccumuleerd zijn. Probeer deze te groeperen (O(n^2)).
            for (int s_i = 0; s_i < deSheets.Count; s_i++)
            {
                // Ontleed hier de sheet met zijn wijzigingen en opmerkingen, en stop dit in de sheetwijzigingscontainer.
                for (int wijzigingsTeller = 0; wijzigingsTeller < deSheets[s_i].MijnRegels.Count; wijzigingsTeller++)
                {
                    // The rows and remarks of every sheet in the run are gathered into one
                    // container, in sheet order.
                    huidigeOptimalisatie.Add(deSheets[s_i].MijnRegels[wijzigingsTeller]);
                }

                for (int opmerkingTeller = 0; opmerkingTeller < deSheets[s_i].Opmerkingen.Count; opmerkingTeller++)
                {
                    huidigeOptimalisatie.AddOpmerking(deSheets[s_i].Opmerkingen[opmerkingTeller]);
                }

                // Als dit de laatste sheetwijziging is, bereken de optimalisatie, doe de verdeling opnieuw, verwijder het object, en maak het
                // object leeg opnieuw (na de for-loop)
                if (s_i + 1 >= deSheets.Count)
                {
                    // The last sheet always closes the current run, so the final run is laid out
                    // here before the loop ends.
                    this.verdeelRoosterwijzigingenOverSheets(huidigeOptimalisatie, onthouden_naam, onthouden_header, onthouden_date, ref geoptimaliseerdePresentatie);
                    break;
                }

                // Sheets zijn verschillend, behalve als ze aan de criteria hieronder voldoen.
                else 
                {
                    // Consecutive sheets merge only when their names match and their creation
                    // year, month and day match; the time of day is ignored. Only neighbours
                    // merge: with sheets A, A, B, A made on one day, the first two A's merge and
                    // the last A stays a run of its own.
                    if (onthouden_naam == deSheets[s_i + 1].Naam)                       // Naam is gelijk, en
                    {
                        if (onthouden_date.Year == deSheets[s_i + 1].GemaaktOp.Year)    // Jaar is gelijk, en
                        {
                            if (onthouden_date.Month == deSheets[s_i + 1].GemaaktOp.Month) // Maand is gelijk, en
                            {
                                if (onthouden_date.Day == deSheets[s_i + 1].GemaaktOp.Day)  // Dag is gelijk,
                                {
                                    onthouden_header = onthouden_naam;
                                    continue;                               // Dan zijn deze twee sheets hetzelfde (en dan hoeft er niks herzet te worden)
                                }
                            }
                        }
                    }

                    // Als het nog niet in de volgende controle-blok is gegaan, herzet de huidige verdeling.
                    this.verdeelRoosterwijzigingenOverSheets(huidigeOptimalisatie, onthouden_naam, onthouden_header, onthouden_date, ref geoptimaliseerdePresentatie);

                    // En zet onthoud_naam op het nieuwe object.
                    onthouden_naam = deSheets[s_i + 1].Naam;
                    onthouden_header = deSheets[s_i + 1].Header;
                    onthouden_date = deSheets[s_i + 1].GemaaktOp;

                    // Maak de variabelen met opmerkingen en wijzigingen leeg.
                    huidigeOptimalisatie.MijnRegels.Clear();
                    huidigeOptimalisatie.MijnOpmerkingen.Clear();
                }
            }

            // Zet alle variabelen op de juiste plek.
            this.provisieUniverse.Presentatie.Sheets = geoptimaliseerdePresentatie;

            this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;
            this.sheetControlPanel.UpdateDeContainer();
            
            Sheet actieveSheet = this.provisieUniverse.Presentatie.getActiveSheet();
            this.sheetPreview.ChangeSheetToPreview(actieveSheet);

            this.provisieUniverse.Presentatie.setDirty();
            this.updateDeInterface();
        }

        /// <summary>
        /// Maakt een presentatie aan vanuit een <code>TabSeparatedFile</code>.
        /// </summary>
        /// <remarks>Deze methode is op te roepen vanuit <code>this.importeerProvisieExportBestand</code></remarks>
        private void maakPresentatieUitImport()
        {
            // Vraag de gebruiker om de datum van de import.
            ImportDefaultsForm idf = new ImportDefaultsForm();
            idf.ShowDialog();
            // The single date from this dialog is stamped on every sheet of this import.
            DateTime datum = idf.GetDatum();

            // Als de gebruiker niks heeft ingevuld aan de wijzigingsverdeler, zegt de 
            // helpteksten in de GUI dat nog niet alle informatie wordt overgenomen.
            List<Sheet> deSheets = new List<Sheet>(0);
            // When the split holds no keywords with classes, no sheets are made, and a new
            // presentation can end up with zero sheets.
            if (this.provisieUniverse.WijzigingsVerdeling.BenIkGevuld())
            {
                char[] komma    = { ',' };              // Zoek op komma's
                char[] slash    = { '/' };              // Zoek op /
                char[] tabsplit = { '\t' };             // Splitst op tabs
                char[] spatie   = { ' ' };

                // Van een vorige functie is duidelijk dat alle wijzigingen kunnen kunnen
                // worden ingedeeld bij een van de wijzigingsregels. Op de gebruiker wordt
                // soms verwacht om het uitsluiten van roosterwijzigingen zelf te checken.
                for (int i = 0; i < this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord.Count; i++)
                {
                    // Maak een nieuwe container aan voor deze roosterwijzigingsboodschappen
                    RoosterWijzigingContainer verzameling = new RoosterWijzigingContainer();
                    List<string> deStamklassen = this.provisieUniverse.WijzigingsVerdeling.Stamklassen[i];
                    bool VervangenToestaan = this.provisieUniverse.WijzigingsVerdeling.VervangLessenTonen[i];
                    bool VervallenToestaan = this.provisieUniverse.WijzigingsVerdeling.VervallenLessenTonen[i];

                    // Controleer alle regels in de provisieUniverse.WijzigingsVerdeling.WijzigingsVerdeling.Sleutelwoord voor:
                    //  - Is hier genoeg informatie voor?
                    //  - Is er misschien docentwijziging? Kijk eventueel in de geimporteerde wijzigingen.
                    //  - Staat er een afdeling in verderop?
                    for (int regelInBestand = 0; regelInBestand < this.regelHouder[0].Length; regelInBestand++)
                    {
                        bool wijzigingBehandelen = false;

                        // Controleer de sleutelwoorden op doc-wijzigingen
                        if (this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "doc" ||
                            this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "docenten" ||
                            this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "docent")
                        {
                            wijzigingBehandelen = true;
                        }

                        // Maak het roosterwijzigingsbericht aan, klasse, vak, uur, docent, lokaal zijn verplicht.
                        WijzigingUitImport roosterwijzigingsBericht = new WijzigingUitImport(this.provisieUniverse.Eigenschappen);
                        // A change line is tab-separated: field 1 is the old lesson, field 2 the
                        // new lesson, and an optional field 3 a remark. Field 0 is not read. The
                        // line needs at least three fields.
                        string[] wijzigingsbericht = this.regelHouder[0][regelInBestand].Split(tabsplit);
                        // Each side is comma-separated into groups, subjects, hours, teachers and
                        // rooms. Groups are split on '/' and the other four on spaces. For
                        // "4H1/4H2,EN,3,ABC,101" the groups are 4H1 and 4H2, the subject EN, the
                        // hour 3, the teacher ABC and the room 101. A side without a comma counts
                        // as absent and adds nothing.
                        string[] oud = wijzigingsbericht[1].Split(komma);
                        string[] nieuw = wijzigingsbericht[2].Split(komma);
                        roosterwijzigingsBericht.Opmerking = wijzigingsbericht.GetLength(0) > 3 ? wijzigingsbericht[3] : "";

                        // Voeg nu alle afdelingen uit het roosterwijzigingsbericht (oud)
                        if (oud.Length > 1)
                        {
                            foreach (string groep in oud[0].Split(slash))
                            {
                                string groepsNaam = groep;
                                // The group is looked up among the classes before its prefix is
                                // stripped, so the classes must match the full name as it stands
                                // in the file.
                                int groepIndex = deStamklassen.IndexOf(groepsNaam);

                                // Verwijder dakpans, 3BK.MBG.3BK1 wordt 3BK1 als dit moet.
                                if (this.provisieUniverse.WijzigingsVerdeling.AfdelingenVerwijderen[i])
                                {
                                    // Stripping keeps only what follows the last dot, so
                                    // "3BK.MBG.3BK1" becomes "3BK1". A name with no dot, or with a
                                    // single dot at position 0, is left as it is.
                                    int index = groepsNaam.LastIndexOf('.');
                                    if (index > 0)
                                    {
                                        groepsNaam = groepsNaam.Substring(index + 1);
                                    }
                                }
                                roosterwijzigingsBericht.Groepen_o.Add(groepsNaam);

                                if (groepIndex > -1)
                                {
                                    wijzigingBehandelen = true;
                                }
                            }
                            roosterwijzigingsBericht.Vakken_o.AddRange(oud[1].Split(spatie));
                            roosterwijzigingsBericht.Uren_o.AddRange(oud[2].Split(spatie));
                            roosterwijzigingsBericht.Docenten_o.AddRange(oud[3].Split(spatie));
                            roosterwijzigingsBericht.Lokalen_o.AddRange(oud[4].Split(spatie));
                        }

                        // Voeg nu alle afdelingen uit het roosterwijzigingsbericht (nieuw)
                        if (nieuw.Length > 1)
                        {
                            foreach (string groep in nieuw[0].Split(slash))
                            {
                                // Behandel de wijziging als de groep bij de stamklassen hoort.
                                if (deStamklassen.IndexOf(groep) > -1)
                                {
                                    wijzigingBehandelen = true;
                                }

                                string groepsNaam = groep;

                                // Verwijder dakpans, 3BK.MBG.3BK1 wordt 3BK1
                                if (this.provisieUniverse.WijzigingsVerdeling.AfdelingenVerwijderen[i])
                                {
                                    int index = groepsNaam.LastIndexOf('.');
                                    if (index > 0)
                                    {
                                        groepsNaam = groepsNaam.Substring(index + 1);
                                    }
                                }

                                roosterwijzigingsBericht.Groepen_n.Add(groepsNaam);

                            }
                            roosterwijzigingsBericht.Vakken_n.AddRange(nieuw[1].Split(spatie));
                            roosterwijzigingsBericht.Uren_n.AddRange(nieuw[2].Split(spatie));
                            roosterwijzigingsBericht.Docenten_n.AddRange(nieuw[3].Split(spatie));
                            roosterwijzigingsBericht.Lokalen_n.AddRange(nieuw[4].Split(spatie));
                        }

                        // Controleer voor alle andere booleans
                        if (roosterwijzigingsBericht.isDocentWijziging() && !VervangenToestaan)
                        {
                            wijzigingBehandelen = false;
                        }

                        // Controleer voor alle andere booleans
                        if (roosterwijzigingsBericht.isVervallenLes() && !VervallenToestaan)
                        {
                            wijzigingBehandelen = false;
                        }

                        if (wijzigingBehandelen)
                        {
                            verzameling.Add(new RoosterWijziging(roosterwijzigingsBericht));
                        }
                    }

                    // Sorteer als het docentwijzigingen zijn
                    if (this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "doc" ||
                            this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "docenten" ||
                            this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i].ToLower() == "docent")
                    {
                        // Only teacher keywords are sorted; the other sheets keep the order of the
                        // export file.
                        verzameling.Sort();
                    }

                    // Voltooi deze roosterwijzigingenverzameling, en sla hem op in de presentatie.
                    List<Sheet> deVerdeling = new List<Sheet>(1);

                    // Naamgeving:
                    string naamVanDeSheet = this.provisieUniverse.WijzigingsVerdeling.Sleutelwoord[i];
                    // This rename is case-sensitive, unlike the keyword check above. Only "DOC"
                    // becomes "Docenten"; "doc" or "Docent" keep their own text as the title.
                    if (naamVanDeSheet == "DOC")
                    {
                        naamVanDeSheet = "Docenten";
                    }
                    this.verdeelRoosterwijzigingenOverSheets(verzameling, naamVanDeSheet, naamVanDeSheet, datum, ref deVerdeling);

                    // Als er geen geldige wijzigingen zijn, laat dat dan zien.
                    if (deVerdeling.Count == 0 && !this.provisieUniverse.WijzigingsVerdeling.LegeSheetToestaan[i])
                    {
                        Sheet geenWijziging = new Sheet(naamVanDeSheet, naamVanDeSheet, datum);
                        geenWijziging.Opmerkingen.Add("Geen wijzigingen");
                        deVerdeling.Add(geenWijziging);
                    }

                    // En voltooi deze verdeler.
                    for (int j = 0; j < deVerdeling.Count; j++)
                    {
                        deSheets.Add(deVerdeling[j]);
                    }
                }
            }

            // Zet alle sheets in de Presentatie, of maak een nieuw object aan met alle sheets erin.
            if (this.provisieUniverse.Presentatie == null)
            {
                this.provisieUniverse.Presentatie = new Presentation(deSheets);
            }
            else
            {
                // An import into an open presentation appends its sheets after the existing ones
                // instead of replacing them.
                this.provisieUniverse.Presentatie.voegSheetListToeAanEinde(deSheets);
            }

            // Maak de Presentatie-eigenschappen aan op basis van het presentatieUniverse.Eigenschappen object
            this.provisieUniverse.Presentatie.PresentatieEigenschappen = new PresentatieEigenschappen(this.provisieUniverse.Eigenschappen);

            // Geef het object door aan de PresentatieControlPanel vector.
            if (this.provisieUniverse.Presentatie.Sheets.Count > 0)
            {
                // Toon de eerste slide in het presentatieforum.
                this.provisieUniverse.Presentatie.getActiveSheet();
                this.sheetControlPanel.PresentatieReference = this.provisieUniverse.Presentatie;
                this.sheetPreview.SetLayoutVariables(this.provisieUniverse.Presentatie.PresentatieEigenschappen);
                this.sheetPreview.ChangeSheetToPreview(this.provisieUniverse.Presentatie.getActiveSheet());
                this.sheetControlPanel.UpdateDeContainer();
            }

            // Zet alle elementen op interactief.
            this.updateDeInterface();            
        }

        /// <summary>
        /// Verdeelt de gegeven roosterwijzigingen over sheets, en voegt deze toe aan de gegeven lijst.
        /// </summary>
        private void verdeelRoosterwijzigingenOverSheets(RoosterWijzigingContainer de_wijzigingen, string titel, string header, DateTime datum, ref List<Sheet> deSheets)
        {
            // A Graphics of this form is created for each call and disposed once the sheets are
            // made.
            Graphics graphics = this.CreateGraphics();
            VerdeelBerekenaar vb = new VerdeelBerekenaar(this.provisieUniverse, graphics);
            // The layout values are set from the configured properties before any sheet is made
            // from the changes.
            vb.zetLayoutWaardesOpIngesteldeWaardes();
            vb.MaakSheetsAanVoorDezeRoosterwijzigingen(ref deSheets, datum, titel, header, de_wijzigingen);
            graphics.Dispose();
        }


        /// <summary>
        /// Windows counts Cursor.Hide and Cursor.Show calls, so each Hide here needs the matching
        /// Show after the dialog returns.
        /// </summary>
        private void startLichtkrantToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Zorg dat je geen muis ziet tijdens de presentatie.
            Cursor.Hide();

            // Geef een nieuwe fullscreenform.
            FullscreenForm fsf = new FullscreenForm(this.provisieUniverse);
            // ShowDialog blocks until the fullscreen form closes, so the cursor stays hidden for
            // the whole show.
            fsf.ShowDialog();
            fsf.Dispose();

            // en laat de muis weer zien als je weer normaal doet
            Cursor.Show();
        }

        private void opslaanAls(object o, EventArgs e)
        {
            this.opslaan(true);
        }

        /// <summary>
        /// Bevat de code die controleert waar de presentatie in opgeslagen moet worden.
        /// Na deze controle bevat <![CDATA[<]]>c>this.provisieUniverse.Presentatie.Locatie<![CDATA[</]]>c> het adres waar het presentatiebestand in
        /// moet worden opgeslagen.
        /// </summary>
        private void opslaan(bool elders)
        {
            if (this.provisieUniverse.Presentatie == null || this.provisieUniverse.Presentatie.Sheets.Count == 0)
            {
                MessageBox.Show("U kunt geen presentatiebestand schrijven zonder sheets.",
                    "Verboden",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }

            // Vraag om een locatiebestand als de presentatie nog niet opgeslagen is, of elders moet worden opgeslagen.
            // A cancelled Save As leaves the current location as it was.
            if (elders || this.provisieUniverse.Presentatie.Locatie == "")
            {
                // Maak het mogelijk om te bepalen WAAR de bestanden moeten worden opgeslagen.
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "XML Files|*.xml";

                // Toon de dialog.
                if (sfd.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                // Kijk waar de Presentation moet worden opgeslagen.
                this.provisieUniverse.Presentatie.Locatie = sfd.FileName;
            }

            // Sla de Presentation op naar de locatie, en sla de eigenschappen op.
            // Kopieer vervolgens additioneel ook het achtergrond.png naar de locatie waar het presentatiebestand wordt gezocht.
            if (this.provisieUniverse.Presentatie.Locatie != "")
            {
                bool geschreven = this.provisieUniverse.Presentatie.toXML(this.provisieUniverse);

                // Controleer voor achtergrond.png bestanden in de programmamap

                string bestandsLocatie = Application.StartupPath + "/achtergrond.png";
                if (System.IO.File.Exists(bestandsLocatie))
                {
                    string doelLocatie = this.provisieUniverse.Presentatie.Locatie;
                    // The background is copied next to the saved file, overwriting any file of
                    // that name: "les\rooster.xml" gives "les/achtergrond.png". Backslashes become
                    // slashes first, so LastIndexOf finds the folder in either form.
                    doelLocatie = doelLocatie.Replace('\\', '/');
                    doelLocatie = doelLocatie.Substring(0, doelLocatie.LastIndexOf('/'));
                    doelLocatie +=  "/achtergrond.png";

                    try
                    {
                        // Kopieer het bestand naar de juiste plek.
                        System.IO.File.Copy(bestandsLocatie, doelLocatie, true);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Het kopieren van de achtergrond naar de locatie is niet gelukt.");
                    }
                }

                // The presentation is marked clean only when toXML wrote the file. A failed background
                // copy does not keep it dirty.
                if (geschreven)
                {
                    this.provisieUniverse.Presentatie.setNotDirty();
                }
            }

            this.updateDeInterface();
        }

        /// <summary>
        /// Schrijf de presentatie naar een bestand naar keuze.
        /// </summary>
        /// <param name="o">Onbenullend.</param>
        /// <param name="e">Onbenullend.</param>
        private void schrijfNaarHTML_Click(object o, EventArgs e)
        {
            // Open het algemene HTML bestand
            string algemeneHTML = "";

            // Zet de statische delen van het bestand in.
            algemeneHTML += "<html>\n";
            algemeneHTML += "<head>\n";
            algemeneHTML += "\t<title>Roosterwijzigingen</title>\n";
            algemeneHTML += "\t<meta name=\"author\" content=\"Brivafen Roostermakers\" />\n";
            algemeneHTML += "\t<meta name=\"description\" content=\"Deze website toont de roosterwijzigingen. " +
                "Deze pagina is gegenereerd door Provisie, een product van Brivafen Roostermakers.\" />\n";
            // The page links "stylesheet.css" by a relative path, so it is only styled when that
            // file sits next to the page.
            algemeneHTML += "\t<link rel=\"stylesheet\" href=\"stylesheet.css\">\n";

            string stylesheet = "";
            stylesheet += "div { font-family: arial; }\n";
            stylesheet += ".sheet { background-color: rgb(230, 230, 230); border: solid 1px black; margin-bottom: 30px; }\n";
            stylesheet += ".header { font-size: 25px; font-weight: bold;} \n";
            stylesheet += ".element { width: 20%; float: left;} \n";
            stylesheet += ".opmerking { font-style: italic; } \n";

            algemeneHTML += "</head>\n";
            algemeneHTML += "<body>\n";

            // An empty HTML body means nothing is written and no file dialog is shown.
            string presenterenBestand = this.provisieUniverse.Presentatie.toHTMLString("", this.provisieUniverse.MonitorVerdeling);

            // Als er geen inhoud is wordt er niets opgeslagen.
            if (presenterenBestand == "")
            {
                return;
            }

            algemeneHTML += presenterenBestand;

            // Beindig het algemene bestand.
            algemeneHTML += "</body>\n";
            algemeneHTML += "</html>\n";

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "HTML Files|*.html";
            // The dialog result is not checked. A cancelled new dialog leaves FileName empty,
            // which the next check catches.
            sfd.ShowDialog();

            if (sfd.FileName == "")
            {
                return;
            }

            // output naar het gekozen bestand.
            StreamWriter xmlWriter = new StreamWriter(sfd.FileName);

            xmlWriter.Write(algemeneHTML);
            xmlWriter.Flush();
            xmlWriter.Close();

            // Zet de stylesheet naast de HTML file.
            string styleStr = sfd.FileName;
            // The stylesheet goes in the folder of the HTML file: "web\rooster.html" gives
            // "web\stylesheet.css". With no separator at all, lastIndex is -1 and the name is just
            // "stylesheet.css", relative to the current directory.
            int lastIndex = styleStr.LastIndexOf('/') > 0 ? styleStr.LastIndexOf('/') : styleStr.LastIndexOf('\\');
            styleStr = styleStr.Substring(0, lastIndex + 1) + "stylesheet.css";

            // Het bestand moet niet overschreven worden als het al bestond.
            if (System.IO.File.Exists(styleStr))
            {
                // An existing stylesheet is kept as it is, so edits made to it survive a new
                // export.
                return;
            }

            // Schrijf anders een nieuwe stylesheet weg.
            StreamWriter css = new StreamWriter(styleStr);

            css.Write(stylesheet);
            css.Flush();
            css.Close();
        }

        /// <summary>
        /// Dit zorgt ervoor dat er een 'Over' scherm getoond wordt als de gebruiker op de help->over knop klikt.
        /// </summary>
        /// <param name="sender">Dit is de gebruiker die dit bericht heeft aangeroepen.</param>
        /// <param name="e">Dit zijn de <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van dit hele gebeuren.</param>
        private void overToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ovr = new AboutBox();
            ovr.ShowDialog();

        }

        /// <summary>
        /// Controleer voor de aanwezigheid van client applicaties, en geef dit weer aan
        /// de host.
        /// </summary>
        /// <param name="sender">Dit is de gebruiker die dit bericht heeft aangeroepen.</param>
        /// <param name="e">Dit zijn de <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van dit hele gebeuren.</param>
        private void zoekServer(object sender, EventArgs e)
        {
            // Maak een thread om te gaan luisteren naar connecties.
            Thread worker = new Thread(this.serverZoeken);
            // A background thread does not keep the process alive when the main window closes.
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// De methode die wordt aangeroepen als er een thread wordt opengemaakt.
        /// </summary>
        private void serverZoeken()
        {
            LClient client = new LClient();

            // Connect naar de loopback.
            int status = client.ListenThenMakeMyConnection(IPAddress.Parse("127.0.0.1"), client.MyPort);

            // Meld of er een succesvolle connectie is gemaakt.
            if (status == 511)
            {
                MessageBox.Show("Client Connected!");
            }
            else
            {
                MessageBox.Show(string.Format("Not Connected: {0}", status));
            }

            // Sluit de connectie.
            client.closeMyConnection();
        }

        /// <summary>
        /// Zoekt clients om mee te verbinden.
        /// </summary>
        /// <param name="sender">Dit is de gebruiker die dit bericht heeft aangeroepen.</param>
        /// <param name="e">Dit zijn de <![CDATA[<]]>c>Eventargs<![CDATA[</]]>c> van dit hele gebeuren.</param>
        private void zoekClient(object sender, EventArgs e)
        {
            // Maak een thread om te gaan luisteren naar connecties.
            Thread worker = new Thread(this.clientsVinden);
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// De methode die wordt aangeroepen als er een thread wordt opengemaakt voor de server om te
        /// werken.
        /// </summary>
        private void clientsVinden()
        {
            LServer server = new LServer();

            // Connect naar de loopback.
            int status = server.openMyConnection(IPAddress.Parse("127.0.0.1"), server.MyPort);

            // Meld of er een succesvolle connectie is gemaakt.
            if (status == 511)
            {
                MessageBox.Show("Server Connected!");
            }
            else
            {
                MessageBox.Show(string.Format("Server Not Connected: {0}", status), "Fout!");
            }

            // Sluit de connectie.
            server.closeMyConnection();
        }
        #endregion        

        private void MyFormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save question keeps the main window open.
            if (!this.vraagOmOpTeSlaan())
            {
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainApplicationForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.bestandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opslaanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sluitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentatieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sheetverdelerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eigenschappenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verdeelLichtkrantOverMonitoren = new System.Windows.Forms.ToolStripMenuItem();
            this.beeldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startLichtkrantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opslaanAlsToolsStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.overToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nieuwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.achtergrondImporterenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importeerWijzigingenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.startVoorstellingToolBarIcon = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.newSlideToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.changeSlideToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.removeSlideToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.presentatieComprimeren = new System.Windows.Forms.ToolStripMenuItem();
            this.opmerkingenImporteren = new System.Windows.Forms.ToolStripMenuItem();
            this.schrijfNaarHTML = new System.Windows.Forms.ToolStripMenuItem();
            this.zoekServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoekClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            // Hier plaatsen we de sheetpreview eerst-geen-referentie in
            this.sheetControlPanel = new WindowsApplication1.SheetControlPanel(this.sheetPreview, this.provisieUniverse.Presentatie, this.provisieUniverse.Eigenschappen);
            this.sheetPreview = new WindowsApplication1.SheetPreview(this.provisieUniverse, null);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sheetControlPanel
            // 
            this.sheetControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left));
            this.sheetControlPanel.AutoScroll = true;
            this.sheetControlPanel.Location = new System.Drawing.Point(0, this.toolStrip1.Height + this.menuStrip1.Height + 1);
            this.sheetControlPanel.Size = new System.Drawing.Size(120, this.Height);
            this.sheetControlPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sheetControlPanel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.sheetControlPanel.SheetPreviewReference = this.sheetPreview;
            this.sheetControlPanel.SheetControls = null;
            this.sheetControlPanel.UpdateDeContainer();             
            // 
            // sheetPreview
            // 
            this.sheetPreview.Name = "SheetPreviewer";
            this.sheetPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.sheetPreview.Size = new System.Drawing.Size(Int32.Parse(this.provisieUniverse.Eigenschappen.getOntwerpBreedte()),
                Int32.Parse(this.provisieUniverse.Eigenschappen.getOntwerpHoogte()));
            this.sheetPreview.Location = new System.Drawing.Point(125, this.toolStrip1.Height + this.menuStrip1.Height + 5);
            this.sheetPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bestandToolStripMenuItem,
            this.presentatieToolStripMenuItem,
            this.optiesToolStripMenuItem,
            this.beeldToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // bestandToolStripMenuItem
            // 
            this.bestandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nieuwToolStripMenuItem,
            this.importeerWijzigingenToolStripMenuItem,
            this.openenToolStripMenuItem,
            this.opslaanToolStripMenuItem,
            this.opslaanAlsToolsStripMenuItem,
            this.sluitenToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.bestandToolStripMenuItem.Name = "bestandToolStripMenuItem";
            resources.ApplyResources(this.bestandToolStripMenuItem, "bestandToolStripMenuItem");
            // 
            // openenToolStripMenuItem
            // 
            resources.ApplyResources(this.openenToolStripMenuItem, "openenToolStripMenuItem");
            this.openenToolStripMenuItem.Name = "openenToolStripMenuItem";
            this.openenToolStripMenuItem.Click += new System.EventHandler(this.openenToolStripMenuItem_Click);
            // 
            // opslaanToolStripMenuItem
            // 
            this.opslaanToolStripMenuItem.Text = "Opslaan";
            this.opslaanToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.opslaanToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;

            this.opslaanToolStripMenuItem.Name = "opslaanToolStripButton";
            this.opslaanToolStripMenuItem.Click += new System.EventHandler(this.opslaanToolStripMenuItem_Click);
            this.opslaanToolStripMenuItem.Enabled = false;
            // 
            // sluitenToolStripMenuItem
            // 
            resources.ApplyResources(this.sluitenToolStripMenuItem, "sluitenToolStripMenuItem");
            this.sluitenToolStripMenuItem.Name = "sluitenToolStripMenuItem";
            this.sluitenToolStripMenuItem.Click += new System.EventHandler(this.sluitenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // presentatieToolStripMenuItem
            // 
            this.presentatieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sheetverdelerToolStripMenuItem,
            this.opmerkingenImporteren,
            this.achtergrondImporterenMenuItem,
            this.presentatieComprimeren
            });
            this.presentatieToolStripMenuItem.Name = "presentatieToolStripMenuItem";
            resources.ApplyResources(this.presentatieToolStripMenuItem, "presentatieToolStripMenuItem");
            //  
            // sheetverdelerToolStripMenuItem
            // 
            this.sheetverdelerToolStripMenuItem.Name = "sheetverdelerToolStripMenuItem";
            resources.ApplyResources(this.sheetverdelerToolStripMenuItem, "sheetverdelerToolStripMenuItem");
            this.sheetverdelerToolStripMenuItem.Click += new System.EventHandler(this.bewerkWijzigingsverdeler_Click);
            // 
            // presentatieComprimeren
            // 
            this.presentatieComprimeren.Name = "presentatieComprimeren";
            resources.ApplyResources(this.presentatieComprimeren, "presentatieComprimeren");
            this.presentatieComprimeren.Click += new System.EventHandler(this.comprimeerWijzigingen);
            //  
            // opmerkingenImporteren
            // 
            this.opmerkingenImporteren.Name = "opmerkingenImporteren";
            this.opmerkingenImporteren.Text = "Opmerkingen Importeren";
            this.opmerkingenImporteren.Click += new System.EventHandler(this.importeerOpmerkingen);
            // 
            // optiesToolStripMenuItem
            // 
            this.optiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eigenschappenToolStripMenuItem,
            this.verdeelLichtkrantOverMonitoren,
            this.zoekServerToolStripMenuItem,
            this.zoekClientToolStripMenuItem});
            this.optiesToolStripMenuItem.Name = "optiesToolStripMenuItem";
            resources.ApplyResources(this.optiesToolStripMenuItem, "optiesToolStripMenuItem");
            // 
            // eigenschappenToolStripMenuItem
            // 
            resources.ApplyResources(this.eigenschappenToolStripMenuItem, "eigenschappenToolStripMenuItem");
            this.eigenschappenToolStripMenuItem.Name = "eigenschappenToolStripMenuItem";
            this.eigenschappenToolStripMenuItem.Click += new System.EventHandler(this.eigenschappenToolStripMenuItem_Click);
            // 
            // verdeelLichtkrantOverMonitoren
            // 
            resources.ApplyResources(this.verdeelLichtkrantOverMonitoren, "verdeelLichtkrantOverMonitoren");
            this.verdeelLichtkrantOverMonitoren.Name = "verdeelLichtkrantOverMonitoren";
            this.verdeelLichtkrantOverMonitoren.Click += new System.EventHandler(this.verdeelLichtkrantOverMonitoren_Click);
            // 
            // zoekServerToolStripMenuItem
            // 
            this.zoekServerToolStripMenuItem.Name = "zoekServerToolStripMenuItem";
            this.zoekServerToolStripMenuItem.Text = "Wacht op Verbinding met een Scherm";
            this.zoekServerToolStripMenuItem.Click += new System.EventHandler(this.zoekServer);
            // 
            // zoekClientToolStripMenuItem
            // 
            this.zoekClientToolStripMenuItem.Name = "zoekClientToolStripMenuItem";
            this.zoekClientToolStripMenuItem.Text = "Test Verbinding met een Scherm";
            this.zoekClientToolStripMenuItem.Click += new System.EventHandler(this.zoekClient);
            // 
            // beeldToolStripMenuItem
            // 
            this.beeldToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startLichtkrantToolStripMenuItem,
            this.schrijfNaarHTML}); 

            this.beeldToolStripMenuItem.Name = "beeldToolStripMenuItem";
            resources.ApplyResources(this.beeldToolStripMenuItem, "beeldToolStripMenuItem"); 
            // 
            // startLichtkrantToolStripMenuItem
            // 
            resources.ApplyResources(this.startLichtkrantToolStripMenuItem, "startLichtkrantToolStripMenuItem");
            this.startLichtkrantToolStripMenuItem.Name = "startLichtkrantToolStripMenuItem";
            this.startLichtkrantToolStripMenuItem.Click += new System.EventHandler(this.startLichtkrantToolStripMenuItem_Click);
            // 
            // opslaanAlsToolsStripMenuItem
            // 
            this.opslaanAlsToolsStripMenuItem.Name = "deelLichtkrantMetAlleAndereComputers";
            resources.ApplyResources(this.opslaanAlsToolsStripMenuItem, "deelLichtkrantMetAlleAndereComputers");
            this.opslaanAlsToolsStripMenuItem.Click += new System.EventHandler(this.opslaanAls);
            this.opslaanAlsToolsStripMenuItem.Enabled = false;

            // 
            // schrijfNaarHTML
            // 
            this.schrijfNaarHTML.Name = "SchijfNaarHTML";
            this.schrijfNaarHTML.Text = "Schrijf Presentatie naar HTML";
            this.schrijfNaarHTML.Click += new System.EventHandler(this.schrijfNaarHTML_Click);
            this.schrijfNaarHTML.Enabled = false;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // overToolStripMenuItem
            // 
            this.overToolStripMenuItem.Name = "overToolStripMenuItem";
            resources.ApplyResources(this.overToolStripMenuItem, "overToolStripMenuItem");
            this.overToolStripMenuItem.Click += new System.EventHandler(this.overToolStripMenuItem_Click);
            // 
            // nieuwToolStripMenuItem
            // 
            this.nieuwToolStripMenuItem.Name = "nieuwToolStripMenuItem";
            this.nieuwToolStripMenuItem.Click += new System.EventHandler(this.nieuwToolStripMenuItem_Click);
            resources.ApplyResources(this.nieuwToolStripMenuItem, "nieuwToolStripMenuItem");

            // 
            // importeerWijzigingenToolStripMenuItem
            // 
            this.importeerWijzigingenToolStripMenuItem.Name = "importeerWijzigingenToolStripMenuItem";
            this.importeerWijzigingenToolStripMenuItem.Text = "Importeer Wijzigingen";
            this.importeerWijzigingenToolStripMenuItem.Enabled = false;
            resources.ApplyResources(this.importeerWijzigingenToolStripMenuItem, "importeerWijzigingenToolStripMenuItem");
            this.importeerWijzigingenToolStripMenuItem.Click += new System.EventHandler(this.importeerWijzigingen);
            //
            // achtergrondImporterenMenuItem
            //
            this.achtergrondImporterenMenuItem.Name = "achtergrondImporterenMenuItem";
            this.achtergrondImporterenMenuItem.Text = "Importeer Achtergrond";
            this.importeerWijzigingenToolStripMenuItem.Enabled = true;
            this.achtergrondImporterenMenuItem.Click += new System.EventHandler(this.importeerAchtergrond);
            resources.ApplyResources(this.nieuwToolStripMenuItem, "nieuwToolStripMenuItem");
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripButton,
            this.toolStripSeparator2,
            this.startVoorstellingToolBarIcon,
            this.toolStripSeparator3,
            this.newSlideToolStripButton,
            this.changeSlideToolStripButton,
            this.removeSlideToolStripButton});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.openToolStripButton, "openToolStripButton");
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Click += new System.EventHandler(this.openenToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // startVoorstellingToolBarIcon
            // 
            this.startVoorstellingToolBarIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.startVoorstellingToolBarIcon, "startVoorstellingToolBarIcon");
            this.startVoorstellingToolBarIcon.Name = "startVoorstellingToolBarIcon";
            this.startVoorstellingToolBarIcon.Click += new System.EventHandler(this.startLichtkrantToolStripMenuItem_Click);
            //  
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // newSlideToolStripButton
            // 
            this.newSlideToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.newSlideToolStripButton, "newSlideToolStripButton");
            this.newSlideToolStripButton.Name = "newSlideToolStripButton";
            this.newSlideToolStripButton.Click += new System.EventHandler(this.addNewSlide);
            // 
            // changeSlideToolStripButton
            // 
            this.changeSlideToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.changeSlideToolStripButton, "changeSlideToolStripButton");
            this.changeSlideToolStripButton.Name = "changeSlideToolStripButton";
            this.changeSlideToolStripButton.Click += new System.EventHandler(this.changeSelectedSlide);
            // 
            // removeSlideToolStripButton
            // 
            this.removeSlideToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.removeSlideToolStripButton, "removeSlideToolStripButton");
            this.removeSlideToolStripButton.Name = "removeSlideToolStripButton";
            this.removeSlideToolStripButton.Click += new System.EventHandler(this.removeSlide);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.LightGray;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            // 
            // MainApplicationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.sheetControlPanel.Size = new System.Drawing.Size(120, this.sheetPreview.Height);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MyFormClosing);
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.sheetPreview);
            this.Controls.Add(this.sheetControlPanel);

            // Bijpassend bij de ontwerpgrootte uit de optie-instellingen.
            this.ClientSize = new System.Drawing.Size(130 + this.sheetPreview.Width, 10 + this.sheetPreview.Height + this.menuStrip1.Height + 
                this.toolStrip1.Height + this.statusStrip1.Height);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainApplicationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion        
    }
}
