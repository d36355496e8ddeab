/*
 * Splits a set of timetable changes over fixed-size sheets by measuring how tall each change row
 * will be when drawn with the given Graphics. zetLayoutWaardesOpIngesteldeWaardes parses the
 * layout settings into pixel values and must run first, because until then every margin and height
 * is zero. The split method then asks getHoogte for each row's height and starts a new Sheet
 * whenever the running height would pass the bottom limit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    class VerdeelBerekenaar
    {
        private Graphics graphics;      //de graphics object waarop wordt getekend

        private int hlh, //header line height
                    lh, //regel hoogte
                    tm, //top margin
                    mm, //midden marge
                    bm, //bottom marge
                    lm, //linker marge
                    rm, //rechter marge
                    ontwerpbreedte,
                    ontwerphoogte,
                    wijzigingen_start_hoogte, //welke hoogte de wijzigingen moeten beginnen
                    wijzigingen_eind_hoogte;  //welke hoogte de wijzigingen maximaal mogen hebben

        private int aantal_sheets;

        public int Aantal_sheets
        {
            get { return aantal_sheets; }
        }

        private provisieUniverse provisieUniversum;

        public VerdeelBerekenaar(provisieUniverse p, Graphics g)
        {
            provisieUniversum = p;
            graphics = g;
        }

        /********************  METHODES *****************/

        public void zetLayoutWaardesOpIngesteldeWaardes()
        {
            //Eigenschappen berekend uit de eigenschappen
            hlh = Int32.Parse(provisieUniversum.Eigenschappen.getFontSizeHeader());
            // These settings, like the header size above, go through Int32.Parse, so a non-numeric
            // or empty value throws a FormatException.
            lh = Int32.Parse(provisieUniversum.Eigenschappen.getFontSizeContent());
            tm = Int32.Parse(provisieUniversum.Eigenschappen.getMargeTop());
            rm = Int32.Parse(provisieUniversum.Eigenschappen.getMargeRechts());
            bm = Int32.Parse(provisieUniversum.Eigenschappen.getMargeOnder());
            lm = Int32.Parse(provisieUniversum.Eigenschappen.getMargeLinks());
            mm = 30;

            ontwerpbreedte = Int32.Parse(provisieUniversum.Eigenschappen.getOntwerpBreedte());
            ontwerphoogte = Int32.Parse(provisieUniversum.Eigenschappen.getOntwerpHoogte());

            //bereken eind en begin van de eigenschappen
            Font hfont = new Font("Arial", hlh, FontStyle.Bold);
            int maxbreedte = ontwerpbreedte - lm - rm;

            SizeF hsize = graphics.MeasureString("[Opmerking]", hfont, maxbreedte);
            hfont.Dispose();

            // Rows start below the top margin, the measured header, the fixed gap and one content
            // line; for example tm 20, a header 37.2 high rounded up to 38, mm 30 and lh 12 give
            // 100.
            wijzigingen_start_hoogte = tm + (int)Math.Ceiling(hsize.Height) + mm + lh;
            wijzigingen_eind_hoogte = ontwerphoogte - bm;
        }

        public void MaakSheetsAanVoorDezeRoosterwijzigingen(ref List<Sheet> deSheets, DateTime datum, String titel, String header, RoosterWijzigingContainer de_wijzigingen)
        {
            int aanvullende_hoogte = wijzigingen_start_hoogte;
            // An empty container adds nothing, so no blank sheet appears.
            if (de_wijzigingen.MijnOpmerkingen.Count == 0 && de_wijzigingen.MijnRegels.Count == 0)
            {
                return;
            }
            // Sheets already in the list stay untouched; start_aantal_sheets marks where this
            // call's sheets begin, so only those get numbered.
            int start_aantal_sheets = deSheets.Count;
            int huidige_sheet_index = deSheets.Count;

            deSheets.Add(new Sheet(titel, header, datum));

            for (int i = 0; i < de_wijzigingen.Dimensie() ; i++)
            {
                RoosterWijziging wijziging = de_wijzigingen.MijnRegels.ElementAt(i);
                int hoogte = this.getHoogte(wijziging);
                // With start 100, limit 1000 and row heights 400, 400 and 300, the first two rows
                // fill sheet one to 900 and the third opens sheet two, which reaches 400. A single
                // row taller than the whole area is still placed on its new sheet.
                if (aanvullende_hoogte + hoogte > wijzigingen_eind_hoogte)
                {
                    deSheets.Add(new Sheet(titel, header, datum));
                    huidige_sheet_index++;
                    aanvullende_hoogte = wijzigingen_start_hoogte;
                }
                deSheets[huidige_sheet_index].MijnRegels.Add(wijziging);
                aanvullende_hoogte += hoogte;

            }
            for (int i = 0; i < de_wijzigingen.MijnOpmerkingen.Count; i++)
            {
                // All remarks go on the last sheet this call created.
                deSheets[huidige_sheet_index].Opmerkingen.Add(de_wijzigingen.MijnOpmerkingen[i]);
            }
            int nieuwe_sheets = deSheets.Count - start_aantal_sheets;
            // Page numbers are added only when this call created several sheets, for example Naam
            // plus " (2 / 3)" for the second of three; a single sheet keeps the header its
            // constructor gave it.
            if (nieuwe_sheets > 1)
            {
                for (int i = 0; i < nieuwe_sheets; i++)
                {
                    deSheets[start_aantal_sheets + i].Header = deSheets[start_aantal_sheets + i].Naam + String.Format(" ({0} / {1})", i + 1, nieuwe_sheets);
                }
            }
        }

        /// <summary>
        /// Returns the pixel height of a change row: the tallest of its five cells wrapped in their
        /// columns, plus the height of its italic comment when it has one.
        /// </summary>
        public int getHoogte(RoosterWijziging wijziging)
        {
            Font lfont = new Font("Arial", lh, FontStyle.Regular);
            Font lfont_cursief = new Font(lfont, FontStyle.Italic);

            //maak van het universum een kolombreedte lijst aan
            List<int> kolombreedtes = provisieUniversum.Eigenschappen.getKolomBreedtesInList();

            //maak van de wijziging een lijst aan
            List<String> wijzigingstrings = new List<String>(5) { wijziging.Groep.Content, wijziging.Vak.Content, wijziging.Uur.Content, wijziging.Docent.Content, wijziging.Lokaal.Content };


            int kolombreedte_totaal = 0;
            for (int i = 0; i < kolombreedtes.Count; i++)
            {
                kolombreedte_totaal += kolombreedtes[i];
            }

            int maxbreedte = Int32.Parse(provisieUniversum.Eigenschappen.getOntwerpBreedte()) - lm - rm;
            int maxhoogte = 0;

            //bepaal de hoogste kolom van de wijziging
            for (int i = 0; i < wijzigingstrings.Count; i++)
            {
                String wijzigingstring = wijzigingstrings[i];
                // Each cell gets a share of the printable width in proportion to its column
                // weight, multiplying before the integer division; width 700 with weights 1, 2, 1,
                // 2, 1 gives 100, 200, 100, 200 and 100. The list needs at least five weights with
                // a nonzero total.
                SizeF size = graphics.MeasureString(wijzigingstring, lfont, (maxbreedte * kolombreedtes[i] / kolombreedte_totaal));
                if ((int)Math.Ceiling(size.Height) > maxhoogte)
                {
                    maxhoogte = (int)Math.Ceiling(size.Height);
                }
            }

            if (wijziging.MijnCommentaar != null)
            {
                // The comment spans every column but the first, as the preview draws it.
                SizeF cfontsize = graphics.MeasureString(wijziging.MijnCommentaar.Content, lfont_cursief, maxbreedte - (maxbreedte * kolombreedtes[0] / kolombreedte_totaal));
                // The comment's height is added to the row height instead of being compared with
                // the cells.
                maxhoogte += (int)Math.Ceiling(cfontsize.Height);
            }
            lfont.Dispose();
            lfont_cursief.Dispose();
            return maxhoogte;
        }

    }
}
