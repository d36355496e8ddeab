using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace WindowsApplication1
{
    public class Presentation
    {
        /// <summary>
        /// De sheets in de presentatie.
        /// </summary>
        private List<Sheet> sheets;

        /// <summary>
        /// De locatie van het achtergrond plaatje.
        /// </summary>
        private String backgroundImage;        

        /// <summary>
        /// De notitie onderaan de presentatie.
        /// </summary>
        private String note;

        /// <summary>
        /// Houdt bij of het model verandert is.
        /// </summary>
        private Boolean dirty;

        public Boolean isDirty()
        {
            return this.dirty;
        }

        public void setDirty()
        {
            this.dirty = true;
        }

        public void setNotDirty()
        {
            this.dirty = false;
        }

        public string Locatie
        {
            get { return locatie; }
            set { locatie = value; }
        }

        /// <summary>
        /// Hoe lang de presentatie moet duren.
        /// </summary>
        private int duration = 5000;

        /// <summary>
        /// De hoeveelheid tijd per regel in ms.
        /// </summary>
        private int durationPerRegel = 1300;

        /// <summary>
        /// De datum waarop het bestand gemaakt is.
        /// </summary>
        private DateTime geschrevenOp = DateTime.Now;

        /// <summary>
        /// De standaardeigenschappen van de presentatie.
        /// </summary>
        private PresentatieEigenschappen presentatieEigenschappen = new PresentatieEigenschappen();

        private String locatie = "";
        
        public static int active_sheet = -1;

        public Presentation(List<Sheet> s)
        {
            sheets = s;

            // active_sheet is static, so it is shared by every Presentation instance. Constructing
            // a new one resets the selection for all of them.
            active_sheet = 0;

            geschrevenOp = DateTime.Now;

            this.setDirty();
        }

        public Presentation(XmlDocument xdoc, Eigenschappen eigenschapjes) : this(xdoc, eigenschapjes, false)
        {
        }

        public Presentation(XmlDocument xdoc, Eigenschappen eigenschapjes, Boolean inlezenZonderMonitorverdeling)
        {
            List<String> docentSheetNamen = new List<String>(0);
            
            if (xdoc != null)
            {
                //Alle nodes in de documenten ophalen en proberen om te zetten
                foreach (XmlNode n in xdoc)
                {
                    if (n.NodeType == XmlNodeType.Element)
                    {
                        foreach (XmlNode subnode in n)
                        {
                            if (subnode.NodeType == XmlNodeType.Element)
                            {
                                if (subnode.LocalName == "METAINFORMATION")
                                {
                                    //MetaInformatie om te zetten.
                                    foreach (XmlNode n2 in subnode)
                                    {
                                        if (n2.LocalName == "WEERGAVEDUURSLIDES")
                                        {
                                            // Int32.Parse throws on text that is not numeric, so a
                                            // malformed value aborts the whole constructor.
                                            this.Duration = Int32.Parse(n2.InnerText);
                                            this.presentatieEigenschappen.Weergaveduur = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "WEERGAVEDUURPERREGEL")
                                        {
                                            this.durationPerRegel = Int32.Parse(n2.InnerText);
                                            this.presentatieEigenschappen.WeergaveduurPerRegel = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "FONT")
                                        {
                                            this.presentatieEigenschappen.Fontnaam = n2.InnerText;
                                        }

                                        if (n2.LocalName == "HEADERFONTSIZE")
                                        {
                                            this.presentatieEigenschappen.FontsizeHeader = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "SLIDEFONTSIZE")
                                        {
                                            this.presentatieEigenschappen.FontsizeText = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "TOPMARGESLIDES")
                                        {
                                            this.presentatieEigenschappen.Topmarge = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "ONDERMARGESLIDES")
                                        {
                                            this.presentatieEigenschappen.Ondermarge = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "LINKERMARGESLIDES")
                                        {
                                            this.presentatieEigenschappen.Linkermarge = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "RECHTERMARGESLIDES")
                                        {
                                            this.presentatieEigenschappen.Rechtermarge = Int32.Parse(n2.InnerText);
                                        }

                                        if (n2.LocalName == "FONTKLEURSLIDES")
                                        {
                                            this.presentatieEigenschappen.Fontkleur = n2.InnerText;
                                        }
                                    }
                                }
                                if (subnode.LocalName == "SLIDEINFORMATION")
                                {
                                    List<Sheet> slist = new List<Sheet>(0);

                                    foreach (XmlNode n2 in subnode)
                                    {
                                        //Variabelen die benodigd zijn om een sheet te definieren.
                                        String naam = null;
                                        String header = null;
                                        List<List<String>> regelData = new List<List<String>>(0);
                                        List<String> opmerkingen = new List<String>(0);
                                        // If SLIDEDATUM is missing, the date stays at
                                        // default(DateTime), the year 1 value.
                                        DateTime d = new DateTime();
                                        Sheet s;

                                        foreach (XmlNode n3 in n2)
                                        {
                                            if (n3.LocalName == "NAAM")
                                            {
                                                naam = n3.InnerText;
                                            }

                                            if (n3.LocalName == "HEADER")
                                            {
                                                header = n3.InnerText;
                                            }

                                            //De roosterwijzigingen op de sheet.
                                            if (n3.LocalName == "ROOSTERWIJZIGINGEN")
                                            {
                                                foreach (XmlNode n4 in n3)
                                                {
                                                    if (n4.LocalName == "REGEL")
                                                    {
                                                        // The cells are stored in document order, without
                                                        // looking at their element names. The order written
                                                        // by toXML is GROEP, VAK, UUR, DOCENT, LOKAAL, and
                                                        // then an optional OPMERKING as a sixth cell.
                                                        List<String> roosterwijziging = new List<String>(5);

                                                        foreach (XmlNode n5 in n4)
                                                        {
                                                            //De waardes hebben een vaste positie en volgorde. Bij de volgende
                                                            //zijn het groep, vak, uur, docent en lokaal.
                                                            roosterwijziging.Add(n5.InnerText);
                                                        }

                                                        //Bewaar de roosterwijziging als regel.
                                                        regelData.Add(roosterwijziging);
                                                    }
                                                }
                                            }

                                            if (n3.LocalName == "OPMERKINGEN")
                                            {
                                                foreach (XmlNode n4 in n3)
                                                {
                                                    if (n4.LocalName == "OPMERKING")
                                                    {
                                                        //n4 bevat tekst(omdat het een opmerking is) en wordt in opmerkingen geplaatst.
                                                        //Bij het eind loopt deze lijst parralel met de rest van de tabel.
                                                        opmerkingen.Add(n4.InnerText);
                                                    }
                                                }
                                            }

                                            if (n3.LocalName == "SLIDEDATUM")
                                            {
                                                //Zet de string om in een datetime object.
                                                IFormatProvider provider = CultureInfo.CreateSpecificCulture("nl-NL");
                                                d = DateTime.Parse(n3.InnerText, provider);
                                            }
                                        }

                                        //De SHEET's worden nu aangemaakt en worden in een lijst opgeslagen. Aan de
                                        //einde wordt eerst gekeken of er een SHEET vereist is van eigen monitor.
                                        //Zo niet, dan worden alle SHEET's doorgegeven. 

                                        //Een nieuwe sheet aanmaken met alle data hierboven.
                                        s = new Sheet(naam, header, regelData, opmerkingen, d);
                                        slist.Add(s);
                                    }

                                    //Sla de slides op.
                                    this.Sheets = slist;                                    
                                }

                                if (subnode.LocalName == "MONITORVERDELING")
                                {
                                    Boolean vindMonitor = false;

                                    foreach (XmlNode n2 in subnode)
                                    {
                                        foreach (XmlNode n3 in n2)
                                        {
                                            // A monitor's keywords are only collected after its
                                            // NAAM element matches this screen's monitor name.
                                            // NAAM must therefore come before SLEUTELWOORDEN
                                            // inside each REGEL, or the keywords of this screen
                                            // are skipped.
                                            if (n3.LocalName == "NAAM" && eigenschapjes.getMonitorNaam() == n3.InnerText)
                                            {
                                                //Voeg dit monitor paneel toe.
                                                vindMonitor = true;
                                            }

                                            if (vindMonitor && n3.LocalName == "SLEUTELWOORDEN")
                                            {
                                                foreach (XmlNode n4 in n3)
                                               {
                                                    String sleutelwoord = n4.InnerText;

                                                    //Event DOC naar docenten converteren:
                                                    if (sleutelwoord.ToLower() == "doc")
                                                    {
                                                        sleutelwoord = "Docenten";
                                                    }
                                                    if (sleutelwoord.ToLower() == "docent")
                                                    {
                                                        sleutelwoord = "Docenten";
                                                    }

                                                    //Voeg het sleutelwoord toe.
                                                    docentSheetNamen.Add(sleutelwoord);                                                    
                                                }
                                            }
                                        }

                                        // This resets the match for each REGEL, so that keywords
                                        // of one monitor never spill over into the next.
                                        vindMonitor = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A file without SLIDEINFORMATION, or a null document, still produces one placeholder
            // sheet. This keeps Sheets non-null and non-empty for the filtering below and for the
            // active-sheet logic.
            if (this.Sheets == null)
            {
                Sheet defaultSheet = new Sheet("Opmerking", "[Nieuwe Opmerking]", DateTime.Now);

                List<Sheet> ls = new List<Sheet>(1);
                ls.Add(defaultSheet);

                this.Sheets = ls;
            }

            //Als een bestand wordt ingelezen voor de monitorverdeling, dan kan er voorkomen dat deze methode
            //teveel agressief ingrijpt in die verdeling. Daarom kan men het inlezen zonder de filteringsbehandeling
            //uitvoeren.
            if (inlezenZonderMonitorverdeling == false)
            {
                if (docentSheetNamen.Count > 0)
                {
                    // There is one flag per sheet, at the same index as Sheets. A sheet counts as
                    // wanted when its normalised name equals any keyword, ignoring case.
                    List<Boolean> sheetOkList = new List<Boolean>(this.Sheets.Count);
                    int sheetOk = 0;

                    for (int s = 0; s < this.Sheets.Count; s++)
                    {
                        sheetOkList.Add(false);

                        foreach (String sleutelWoord in docentSheetNamen)
                        {
                            String naam = Sheets[s].Naam;

                            //Event DOC naar docenten converteren:
                            if (naam.ToLower() == "doc")
                            {
                                naam = "Docenten";
                            }
                            if (naam.ToLower() == "docent")
                            {
                                naam = "Docenten";
                            }

                            if (naam.ToLower() == sleutelWoord.ToLower())
                            {
                                sheetOkList[s] = true;
                                // sheetOk can count one sheet more than once when duplicate
                                // keywords match it. It is only tested for being greater than 0,
                                // so the extra counts are harmless.
                                sheetOk++;
                            }
                        }
                    }

                //Als er sheets om te laten zien zijn, dan worden deze alleen getoond.
                if (sheetOk > 0)
                {
                    // The loop walks backwards so that RemoveAt does not shift the indexes of
                    // flags that have not been checked yet.
                    for (int s = this.Sheets.Count - 1; s >= 0; s--)
                    {
                        if (sheetOkList[s] == false)
                        {
                            Sheets.RemoveAt(s);
                        }
                    }

                    //De methode is hier klaar, omdat de juiste sheets nu zijn ingelezen.
                }
                else
                {
                    this.verwijderDocentenSheet();
                }
            }
            else
            {
                // With no keywords configured for this screen, the teacher sheet is dropped.
                this.verwijderDocentenSheet();
            }
            }
        }

        public List<Sheet> Sheets
        {
            get { return sheets; }
            set { sheets = value; }
        }

        public String BackgroundImage
        {
            get { return backgroundImage; }
            set { backgroundImage = value; }
        }

        public String Note
        {
            get { return note; }
            set { note = value; }
        }

        public int Duration
        {
            get { return duration; }
            set { duration = value; }
        }

        public int DurationPerRegel
        {
            get { return durationPerRegel; }
            set { durationPerRegel = value; }
        }

        public DateTime GeschrevenOp
        {
            get { return geschrevenOp; }
            set { geschrevenOp = value; }
        }

        public PresentatieEigenschappen PresentatieEigenschappen
        {
            get { return presentatieEigenschappen; }
            set { presentatieEigenschappen = value; }
        }

        /// <summary>
        /// Deze methode schrijft de presentatie naar een XML bestand.
        /// </summary>
        /// <param name="u">De provisieUniverse die de presentatie bevat.</param>
        /// <returns>True als het bestand is geschreven.</returns>
        public bool toXML(provisieUniverse u)
        {
            //Maak een writer aan.
            // The file at Locatie is created or overwritten as soon as the writer is constructed.
            // A null encoding makes the writer use UTF-8.
            XmlTextWriter writer = new XmlTextWriter(this.Locatie, null);

            //De writer gaat de code met indents schrijven.
            writer.Formatting = Formatting.Indented;
            writer.Indentation = 2; //Indents met 2 spaties.
            writer.Namespaces = false;

            try
            {
                //Schrijf het document.
                writer.WriteStartDocument();
                writer.WriteStartElement("PRESENTATION");

                //Schrijf de eigenschappen.
                u.Eigenschappen.toXML(writer);

                writer.WriteStartElement("SLIDEINFORMATION");

                //Schrijf alle sheets weg.
                foreach (Sheet s in this.Sheets)
                {
                    writer.WriteStartElement("SLIDE");

                    //De naam van de sheet.
                    writer.WriteStartElement("NAAM");
                    writer.WriteString(s.Naam);
                    writer.WriteEndElement();   //Einde NAAM

                    //De header van de sheet.
                    writer.WriteStartElement("HEADER");
                    writer.WriteString(s.Header);
                    writer.WriteEndElement();   //Einde HEADER

                    //De roosterwijzigingen in de sheet.
                    if (s.MijnRegels.Count > 0)
                    {
                        writer.WriteStartElement("ROOSTERWIJZIGINGEN");
                        for (int regelsIndex = 0; regelsIndex < s.MijnRegels.Count; regelsIndex++)
                        {
                            writer.WriteStartElement("REGEL");

                            writer.WriteStartElement("GROEP");
                            writer.WriteString(s.MijnRegels[regelsIndex].Groep.Content);
                            writer.WriteEndElement(); //Einde GROEP

                            writer.WriteStartElement("VAK");
                            writer.WriteString(s.MijnRegels[regelsIndex].Vak.Content);
                            writer.WriteEndElement(); //Einde VAK

                            writer.WriteStartElement("UUR");
                            writer.WriteString(s.MijnRegels[regelsIndex].Uur.Content);
                            writer.WriteEndElement(); //Einde UUR

                            writer.WriteStartElement("DOCENT");
                            writer.WriteString(s.MijnRegels[regelsIndex].Docent.Content);
                            writer.WriteEndElement(); //Einde DOCENT

                            writer.WriteStartElement("LOKAAL");
                            writer.WriteString(s.MijnRegels[regelsIndex].Lokaal.Content);
                            writer.WriteEndElement(); //Einde LOKAAL

                            if (s.MijnRegels[regelsIndex].MijnCommentaar != null)
                            {
                                writer.WriteStartElement("OPMERKING");
                                writer.WriteString(s.MijnRegels[regelsIndex].MijnCommentaar.Content);
                                writer.WriteEndElement(); //EINDE OPMERKING
                            }

                            writer.WriteEndElement();//Einde REGEL
                        }
                        writer.WriteEndElement(); //Einde ROOSTERWIJZIGINGEN
                    }

                    //De opmerkingen in de sheet (die geen roosterwijzigingen zijn).
                    if (s.Opmerkingen.Count > 0)
                    {
                        writer.WriteStartElement("OPMERKINGEN");
                        for (int opmerkingIndex = 0; opmerkingIndex < s.Opmerkingen.Count; opmerkingIndex++)
                        {
                            writer.WriteStartElement("OPMERKING");
                            writer.WriteString(s.Opmerkingen[opmerkingIndex]);
                            writer.WriteEndElement(); //Einde OPMERKING
                        }
                        writer.WriteEndElement(); //Einde OPMERKINGEN
                    }

                    //De datum.
                    writer.WriteStartElement("SLIDEDATUM");
                    IFormatProvider provider = CultureInfo.CreateSpecificCulture("nl-NL");
                    writer.WriteString(s.GemaaktOp.ToString(provider));
                    writer.WriteEndElement(); //Einde SLIDEDATUM

                    writer.WriteEndElement(); //Einde SLIDE
                }

                writer.WriteEndElement(); //Einde SLIDEINFORMATION


                //Schrijf de monitorverdeling weg, als deze bestaat.
                if (u.MonitorVerdeling.Namen != null)
                {
                    writer.WriteStartElement("MONITORVERDELING");

                    for (int matrixIndex = 0; matrixIndex < u.MonitorVerdeling.Namen.Length; matrixIndex++)
                    {
                        //De naam van het monitorpaneel.
                        writer.WriteStartElement("REGEL");
                        writer.WriteStartElement("NAAM");
                        writer.WriteString(u.MonitorVerdeling.Namen[matrixIndex]);
                        writer.WriteEndElement();   //Einde NAAM

                        //De sleutelwoorden die op het monitorpaneel kunnen.
                        writer.WriteStartElement("SLEUTELWOORDEN");
                        for(int sleutelIndex = 0; sleutelIndex < u.MonitorVerdeling.Sleutelwoorden[matrixIndex].Length; sleutelIndex++)
                        {
                            writer.WriteStartElement("SLEUTELWOORD");
                            writer.WriteString(u.MonitorVerdeling.Sleutelwoorden[matrixIndex][sleutelIndex]);
                            writer.WriteEndElement(); //Einde SLEUTELWOORD
                        }
                        writer.WriteEndElement(); //Einde SLEUTELWOORDEN

                        writer.WriteEndElement(); //Einde REGEL
                    }

                    writer.WriteEndElement(); // Einde MONITORVERDELING
                }

                writer.WriteEndElement(); //EINDE PRESENTATIE
                writer.Flush();
                // This returns true on success. The finally block still closes the writer, and any
                // exception shows a dialog and returns false instead of propagating.
                return true;
            }
            catch
            {
                MessageBox.Show("Bij het schrijven ging er iets mis..", "Fout bij het schrijven", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Converteert de inhoud van de sheet naar HTML.
        /// </summary>
        /// <returns>De HTML versie.</returns>
        public String toHTMLString(string tabs, MonitorVerdeelMatrix m)
        {
            //Vraag eerst af wat voor eis er is:
            String[] eisCheckString = null;

            //Als de verdeling niet null is, dan moet er gevraagd worden hoe ze gesplitst moet worden.
            if (m != null && m.Namen != null && m.Namen.Length > 0)
            {
                // When a monitor split exists, the user is asked for a filter. Option 0 is "Geen
                // filter" and option i+1 stands for monitor i, which is why Sleutelwoorden is
                // indexed with eisCheck - 1.
                DynamicForm df = new DynamicForm("Kies een filter", "Kies hieronder een van de mogelijke filters waarvoor er een HTML pagina moet worden gegenereerd.");

                df.setDefaultRadioButton(0);
                df.addRadioButton("Geen filter");
                for (int i = 0; i < m.Namen.Length; i++)
                {
                    df.addRadioButton(m.Namen[i]);
                }

                if (df.doModal() != DialogResult.OK)
                {
                    //De gebruiker heeft de vraag laten ontsnappen.
                    return "";
                }

                int eisCheck = df.getSelectedRadioButton();

                if (eisCheck < 1)
                {
                    //Niks, HTML wordt ongefilterd gemaakt.
                }
                else
                {
                    //HTML moet gefilterd worden op naam en wordt gemaakt aan
                    //de hand van een string.
                    eisCheckString = m.Sleutelwoorden[eisCheck - 1];
                }
            }

            String html = "";

            html += tabs + "<div class=\"presentatie\">\n";
            for (int index = 0; index < this.Sheets.Count; index++)
            {
                String naam = this.Sheets[index].Naam;

                String s = "";

                if (eisCheckString != null)
                {
                    for (int i = 0; i < eisCheckString.Length; i++)
                    {
                        // As the reader of a screen's presentation does: doc and docent stand for
                        // Docenten, and case is ignored. If several keywords are equal, the
                        // sheet's HTML is simply assigned again, not added twice.
                        String sleutel = eisCheckString[i].ToLower();
                        String sheetNaam = naam.ToLower();
                        if (sleutel == "doc" || sleutel == "docent")
                        {
                            sleutel = "docenten";
                        }
                        if (sheetNaam == "doc" || sheetNaam == "docent")
                        {
                            sheetNaam = "docenten";
                        }
                        if (sleutel == sheetNaam)
                        {
                            s = this.Sheets[index].toHTMLString(tabs + "\t");
                        }
                    }
                }
                else
                {
                    //Er wordt niet gefilterd, dus doorlaten.
                    s = this.Sheets[index].toHTMLString(tabs + "\t");
                }

                html += s;
            }
            html += tabs + "</div>\n";

            return html;
        }

        /// <summary>
        /// Vraag de actieve sheet op uit de lijst van Sheets.
        /// </summary>
        /// <returns>De actieve sheet.</returns>
        public Sheet getActiveSheet()
        {
            //Pas eerst de limieten aan.
            if (active_sheet >= this.sheets.Count)
            {
                active_sheet = (this.sheets.Count - 1);
            }
            if (active_sheet < 0)
            {
                return null;
            }

            return this.sheets[active_sheet];
        }

        /// <summary>
        /// Vraag de index van de actieve Sheet.
        /// </summary>
        /// <returns>De index van de actieve Sheet.</returns>
        public int getActiveSheetIndex()
        {
            // -1 with sheets present is reported as 0, but the static field itself is not changed
            // here.
            if (active_sheet == -1 && this.sheets.Count > 0)
            {
                return 0;
            }

            return active_sheet;
        }

        /// <summary>
        /// Verwijdert het Docentensheet uit de lijst van sheets.
        /// </summary>
        public void verwijderDocentenSheet()
        {
            // Only the first sheet whose name is exactly "Docenten" or "DOC" is removed, because
            // the method returns right after that. Unlike the filter above, this check is
            // case-sensitive.
            for (int index = 0; index < this.sheets.Count; index++)
            {
                Boolean isDocentenSheet = false;
                if (Sheets[index].Naam == "Docenten")
                {
                    isDocentenSheet = true;
                }
                if (Sheets[index].Naam == "DOC")
                {
                    isDocentenSheet = true;
                }
                
                if (isDocentenSheet) 
                {
                    Sheets.RemoveAt(index);
                    return;
                }
            }
        }

        /// <summary>
        /// Vindt een sheet met een bepaalde naam binnen de header van de sheet.
        /// </summary>
        /// <param name="s">De naam van de sheet in de header die moet worden gezocht.</param>
        /// <returns>De sheet die met de naamsconventie naam overeenkomt. NULL voor geen overeenkomst.</returns>
        public Sheet vindSheetMetNaam(String s)
        {
            for (int i = 0; i < this.Sheets.Count; i++)
            {
                // The match is on the header, not on Naam, and it is exact. The first match wins.
                if (Sheets[i].Header == s)
                {
                    return Sheets[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Vraagt de sheet op een bepaalde index in de sheetlijst op.
        /// </summary>
        /// <param name="i">De gezochte index.</param>
        /// <returns>De sheet op index i.</returns>
        public Sheet getSheetAt(int i)
        {
            return this.sheets[i];
        }

        /// <summary>
        /// Deze methode voegt een sheet toe op een bepaalde index, dit ter ondersteuning van
        /// undo/redo systemen.
        /// </summary>
        /// <param name="sheet">De sheet die moet worden toegevoegd.</param>
        /// <param name="index">De positie van de sheet.</param>
        public void voegSheetToeAanPresentatieOpIndex(Sheet sheet, int index)
        {
            //Er wordt gekeken of de index binnen de lijst kan worden gebruikt.
            if (Sheets.Count < index)
            {
                //De index ligt voorbij het einde, dus achteraan toevoegen.
                Sheets.Add(sheet);
            }
            else
            {
                //Anders op de index invoegen.
                Sheets.Insert(index, sheet);
            }
        }

        /// <summary>
        /// Deze methode verwijderd een sheet uit de presentatie op basis van de index.
        /// </summary>
        /// <param name="index">De positie van de sheet in de presentatie.</param>
        public void verwijderSheetUitPresentatie(int index)
        {
            //DEPRICATED, zou behoorlijk gevaarlijk zijn als leeg paneel wordt verwijderd.
        }

        /// <summary>
        /// Voegt een lijst met sheets op een bepaald moment toe aan het systeem.
        /// </summary>
        /// <param name="sl">De sheets die achteraan worden toegevoegd.</param>
        public void voegSheetListToeAanEinde(List<Sheet> sl)
        {
            // The selection moves to the first sheet only when the list was empty and nothing had
            // been selected yet.
            if(active_sheet == -1 && this.sheets.Count == 0 && sl.Count > 0)
            {
                active_sheet = 0;
            }
            Sheets.AddRange(sl);
        }
    }

    public class PresentatieEigenschappen
    {
        /// <summary>
        /// De breedte van de ontwerpeigenschappen.
        /// </summary>
        private int ontwerpbreedte;

        /// <summary>
        /// De hoogte van de ontwerpeigenschappen.
        /// </summary>
        private int ontwerphoogte;

        /// <summary>
        /// De hoeveelheid tijd per slide.
        /// </summary>
        private int weergaveduur;

        /// <summary>
        /// De weergaveduur per regel op een monitor.
        /// </summary>
        private int weergaveduurPerRegel;
        /// <summary>
        /// Geeft aan of rooster uitval en toevoegingen moeten worden gekleurd op een monitor.
        /// </summary>
        private Boolean kleurUitvalEnToevoegingen;

        /// <summary>
        /// De grootte in pixels van de font op de tabel in een presentatie.
        /// </summary>
        private int fontsizeHeader;

        /// <summary>
        /// De grootte in pixels van de font voor de inhoudelijkheden in een presentatie.
        /// </summary>
        private int fontsizeText;

        /// <summary>
        /// De topmarge in percentage.
        /// </summary>
        private int topmarge;

        /// <summary>
        /// De ondermarge in procenten.
        /// </summary>
        private int ondermarge;

        /// <summary>
        /// De linkermarge in procenten.
        /// </summary>
        private int linkermarge;

        /// <summary>
        /// De rechtermarge in procenten.
        /// </summary>
        private int rechtermarge;

        /// <summary>
        /// De grootte van de kolommen in procenten.
        /// </summary>
        private List<int> kolomBreedtes;

        /// <summary>
        /// De naam van de font.
        /// </summary>
        private String fontnaam;

        /// <summary>
        /// De kleur van de font.
        /// </summary>
        private String fontkleur;

        /// <summary>
        /// De kleur van de achtergrond.
        /// </summary>
        private String achtergrondkleur;

        /// <summary>
        /// De locatie van de achtergrondafbeelding.
        /// </summary>
        private String achtergrondplaatje;

        /// <summary>
        /// Het zebra penseel, gebruikt voor tabellen.
        /// </summary>
        private System.Drawing.Brush zebra_brush;

        /// <summary>
        /// Het penseel met de achtergrondkleur.
        /// </summary>
        private System.Drawing.Brush back_brush;

        /// <summary>
        /// Het penseel met de fontkleur.
        /// </summary>
        private System.Drawing.Brush font_brush;

        public PresentatieEigenschappen()
        {
            // These defaults apply when no GUI properties are given. The five column widths add up
            // to 100 percent.
            this.ontwerpbreedte = 800;
            this.ontwerphoogte = 600;

            this.weergaveduur = 5000;
            // This default of 1000 ms differs from Presentation's own durationPerRegel default of
            // 1300 ms.
            this.weergaveduurPerRegel = 1000;

            this.fontsizeHeader = 35;
            this.fontsizeText = 12;
            this.topmarge = 20;
            this.ondermarge = 20;
            this.linkermarge = 30;
            this.rechtermarge = 30;

            fontnaam = "Arial";
            fontkleur = "Black";            
            achtergrondkleur = "White";
            achtergrondplaatje = "";

            kolomBreedtes = new List<int>(5);

            //Begin met alvast zebra en font met basiskleuren.
            zebra_brush = System.Drawing.Brushes.LightGray;
            back_brush = System.Drawing.Brushes.White;
            font_brush = System.Drawing.Brushes.Black;

            //Standaard kolombreedtes.
            kolomBreedtes.Add(20);
            kolomBreedtes.Add(15);
            kolomBreedtes.Add(25);
            kolomBreedtes.Add(20);
            kolomBreedtes.Add(20);

        }

        /// <summary>
        /// Maakt de te gebruiken eigenschappen van in de GUI ingegeven waarden.
        /// </summary>
        /// <param name="e">De eigenschappen die e wordt aangemaakt uit in de GUI ingegeven waarden.</param>
        public PresentatieEigenschappen(Eigenschappen e)
        {
            this.ontwerpbreedte = Int32.Parse(e.getOntwerpBreedte());
            this.ontwerphoogte = Int32.Parse(e.getOntwerpHoogte());
            this.weergaveduur = Int32.Parse(e.getWeergaveduurSlides());
            this.weergaveduurPerRegel = Int32.Parse(e.getWeergaveduurRegels());
            this.fontsizeHeader = Int32.Parse(e.getFontSizeHeader());
            this.fontsizeText = Int32.Parse(e.getFontSizeContent());
            this.topmarge = Int32.Parse(e.getMargeTop());
            this.linkermarge = Int32.Parse(e.getMargeLinks());
            this.rechtermarge = Int32.Parse(e.getMargeRechts());
            this.ondermarge = Int32.Parse(e.getMargeOnder());
            this.kolomBreedtes = e.getKolomBreedtesInList();
            this.fontnaam = e.getFontSlides();
            this.fontkleur = e.getFontKleurSlides();
            this.achtergrondkleur = e.getAchtergrondkleurSlides();
            this.updateBrushes();
            
            //Haal het backgroundplaatje op:
            this.achtergrondplaatje = e.getPresentatieLocatie();
            if (achtergrondplaatje != "")
            {
                //Zoek laatste 'backslash', gebruik de relatieve backslash voortaan.
                this.achtergrondplaatje = this.achtergrondplaatje.Replace('\\', '/');

                //Trim de locatie van de gespecificeerde slideshow zodat alleen 
                //de omschrijvende map te zien is.
                this.achtergrondplaatje = this.achtergrondplaatje.Substring(0, this.achtergrondplaatje.LastIndexOf('/'));

                this.achtergrondplaatje += "/achtergrond.png";
            }
        }

        public int WeergaveduurPerRegel
        {
            get { return weergaveduurPerRegel; }
            set { weergaveduurPerRegel = value; }
        }

        public Boolean KleurUitvalEnToevoegingen 
        { 
            get { return kleurUitvalEnToevoegingen; } 
            set { kleurUitvalEnToevoegingen = value; }
        }

        public int Weergaveduur
        {
            get { return weergaveduur; }
            set { weergaveduur = value; }
        }

        public int FontsizeHeader
        {
            get { return fontsizeHeader; }
            set { fontsizeHeader = value; }
        }

        public int FontsizeText
        {
            get { return fontsizeText; }
            set { fontsizeText = value; }
        }

        public int Topmarge
        {
            get { return topmarge; }
            set { topmarge = value; }
        }

        public int Ondermarge
        {
            get { return ondermarge; }
            set { ondermarge = value; }
        }

        public int Linkermarge
        {
            get { return linkermarge; }
            set { linkermarge = value; }
        }

        public int Rechtermarge
        {
            get { return rechtermarge; }
            set { rechtermarge = value; }
        }

        public String Fontkleur
        {
            // Each colour change rebuilds all three brushes from the current names.
            set { fontkleur = value; this.updateBrushes(); }
        }

        public String Fontnaam
        {
            get { return fontnaam; }
            set 
            { 
                fontnaam = value;
            }
        }

        public String Achtergrondkleur
        {
            get { return achtergrondkleur; }
            set 
            { 
                achtergrondkleur = value;
                this.updateBrushes();
            }
        }
        public String Achtergrondplaatje
        {
            get
            {
                return achtergrondplaatje;
            }
            set
            {
                achtergrondplaatje = value;
            }
        }

        public int Ontwerpbreedte
        {
            get { return ontwerpbreedte; }
            set { ontwerpbreedte = value; }
        }

        public int Ontwerphoogte
        {
            get { return ontwerphoogte; }
            set { ontwerphoogte = value; }
        }

        public System.Drawing.Brush Zebra_brush
        {
            get { return zebra_brush; }
        }

        public System.Drawing.Brush Back_brush
        {
            get { return back_brush; }
        }

        public System.Drawing.Brush Font_brush
        {
            get { return font_brush; }
        }

        /// <summary>
        /// Update de intern gebruike brushes als er iets verandert in de achtergrondkleur
        /// of de fontkleur.
        /// </summary>
        public void updateBrushes()
        {
            System.Drawing.Color foreground = System.Drawing.Color.FromName(fontkleur);
            // Color.FromName returns a colour with all channels zero for a name it does not know.
            // Any colour whose RGB is 0,0,0 is therefore treated as Black here, and this includes
            // a valid black or an unknown name.
            if (foreground.R == 0 && foreground.G == 0 && foreground.B == 0)
            {
                foreground = System.Drawing.Color.Black;
            }
            font_brush = new System.Drawing.SolidBrush(foreground);


            System.Drawing.Color background = System.Drawing.Color.FromName(achtergrondkleur);
            // An unknown colour name has RGB 0,0,0 and is replaced with White; a known name, Black
            // too, is kept.
            if (!background.IsKnownColor)
            {
                background = System.Drawing.Color.White;
            }

            // The zebra stripe is the background darkened to 80% per channel, truncated toward
            // zero; for example, White (255,255,255) gives (204,204,204). This is computed after
            // the name check, so an unknown name gives a 204-grey stripe.
            System.Drawing.Color zebra = System.Drawing.Color.FromArgb((int)(background.R * 0.8), (int)(background.G * 0.8), (int)(background.B * 0.8));
            back_brush = new System.Drawing.SolidBrush(background);
            // back_brush is a new SolidBrush at this point, so this comparison only matches if
            // SolidBrush equality compares colours, which plain object equality does not.
            if (back_brush.Equals(System.Drawing.Brushes.Black))
            {
                back_brush = System.Drawing.Brushes.White;
            }
            zebra_brush = new System.Drawing.SolidBrush(zebra);
            if (zebra_brush.Equals(System.Drawing.Brushes.Black))
            {
                zebra_brush = System.Drawing.Brushes.White;
            }
        }
    }
}
