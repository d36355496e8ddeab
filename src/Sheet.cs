/*
 * Groups a list of RoosterWijziging rows with a naam, a header, a creation date, a background
 * colour and a list of free-text opmerkingen. Rows can be supplied ready-made or built from string
 * lists. A newer sheet can copy remarks and per-row comments from an older sheet, matching rows on
 * all five cells. toHTMLString renders the whole sheet, and getWeergaveDuur returns a time value
 * that grows with the row count but never drops below a given minimum.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public class Sheet
    {
        private String naam;
        private String header;

        /**
         * Bevat alle wijzigingsregels.
         */
        private List<RoosterWijziging> mijnRegels = new List<RoosterWijziging>(0);

        /**
         * Bevat alle opmerkingen.
         */
        private List<String> opmerkingen = new List<String>(0);

        /// <summary>
        /// Defaults to white; toHTMLString does not read it.
        /// </summary>
        private Color backgroundColor = Color.White;

        /// <summary>
        /// Defaults to construction time. Only the constructors that take a datum override it, and
        /// toHTMLString prints it as a short date.
        /// </summary>
        private DateTime gemaaktOp = DateTime.Now;

        /// <summary>
        /// Stores the given lists by reference, so changes made through the caller's lists show up
        /// in this sheet, and the reverse.
        /// </summary>
        public Sheet(String naam, String title, List<RoosterWijziging> content, List<String> opmerkingen)
        {
            this.naam = naam;
            this.header = title;
            this.mijnRegels = content;
            this.opmerkingen = opmerkingen;
        }

        public Sheet(String naam, String title, DateTime datum)
        {
            this.naam = naam;
            this.header = title;
            this.mijnRegels = new List<RoosterWijziging>(0);
            this.opmerkingen = new List<String>(0);
            this.gemaaktOp = datum;
        }

        /// <summary>
        /// Turns each inner list into a RoosterWijziging through the positional constructor, so
        /// every inner list needs at least five entries, and a sixth entry becomes the row comment.
        /// Rows are appended to the empty list from the field initializer, so that initializer is
        /// required here.
        /// </summary>
        public Sheet(String naam, String title, List<List<String>> content, List<String> opmerkingen)
        {
            this.naam = naam;
            this.header = title;
            foreach (List<string> regel in content)
            {
                RoosterWijziging nieuweRegelWijziging = new RoosterWijziging(regel);
                this.mijnRegels.Add(nieuweRegelWijziging);
            }
            this.opmerkingen = opmerkingen;
        }

        /// <summary>
        /// Behaves like the constructor above, but also sets an explicit creation date.
        /// </summary>
        public Sheet(String naam, String title, List<List<String>> content, List<String> opmerkingen, DateTime datum)
        {
            this.naam = naam;
            this.header = title;
            foreach (List<string> regel in content)
            {
                RoosterWijziging nieuweRegelWijziging = new RoosterWijziging(regel);
                this.mijnRegels.Add(nieuweRegelWijziging);
            }
            this.opmerkingen = opmerkingen;
            this.gemaaktOp = datum;
        }

        public String Naam
        {
            get
            {
                return naam;
            }
            set
            {
                naam = value;
            }
        }

        public String Header
        {
            get
            {
                return header;
            }
            set
            {
                header = value;
            }
        }

        public List<String> Opmerkingen
        {
            get
            {
                return opmerkingen;
            }
            set
            {
                opmerkingen = value;
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }
            set
            {
                backgroundColor = value;
            }
        }

        public DateTime GemaaktOp
        {
            get
            {
                return gemaaktOp;
            }
            set
            {
                gemaaktOp = value;
            }
        }

        public List<RoosterWijziging> MijnRegels
        {
            get
            {
                return mijnRegels;
            }
            set
            {
                mijnRegels = value;
            }
        }

        /// <summary>
        /// Copies each non-null row comment from the older sheet s onto the row in this sheet with
        /// identical cells, found through vindRegel. The comment objects are assigned, not cloned,
        /// so both sheets then share them. Rows of this sheet that have no match keep their own
        /// comment.
        /// </summary>
        public void neemOpmerkingenVanRegelsOver(Sheet s)
        {
            // Als het oude tabblad geen regels bevat, valt er niets over te nemen
            if (s.MijnRegels.Count == 0) return;

            for (int i = 0; i < s.MijnRegels.Count; i++)
            {
                if (s.MijnRegels[i].MijnCommentaar != null)
                {
                    RoosterWijziging oud = s.MijnRegels[i];
                    // Zoek bijbehorende nieuwe regel
                    RoosterWijziging nieuw = vindRegel(oud);

                    // Kijk of er een bijbehorende regel gevonden is
                    if (nieuw != null)
                        nieuw.MijnCommentaar = oud.MijnCommentaar;
                }
            }
        }

        /// <summary>
        /// Performs a linear search for the first row whose groep, vak, docent, lokaal and uur
        /// texts all equal those of r. The string != comparison is ordinal and case-sensitive, so
        /// "3a" does not match "3A". When two rows are identical, the first one wins; the method
        /// returns null when no row matches.
        /// </summary>
        public RoosterWijziging vindRegel(RoosterWijziging r)
        {
            for (int i = 0; i < MijnRegels.Count; i++)
            {
                RoosterWijziging regel = MijnRegels[i];
                if (regel.Groep.Content != r.Groep.Content)
                    continue;
                if (regel.Vak.Content != r.Vak.Content)
                    continue;
                if (regel.Docent.Content != r.Docent.Content)
                    continue;
                if (regel.Lokaal.Content != r.Lokaal.Content)
                    continue;
                if (regel.Uur.Content != r.Uur.Content)
                    continue;

                return regel;
            }
            return null;
        }

        /// <summary>
        /// Replaces this sheet's remarks with copies of the strings in s, but only when s has at
        /// least one remark; an empty source leaves the current remarks in place. Clear acts on the
        /// list object itself, so every other holder of that list also sees it emptied.
        /// </summary>
        public void neemOpmerkingenOver(Sheet s)
        {
            if (s.Opmerkingen.Count == 0) return;
            this.Opmerkingen.Clear();
            for (int i = 0; i < s.Opmerkingen.Count; i++)
            {
                this.Opmerkingen.Add(s.Opmerkingen[i]);
            }
        }

        public bool VoegDezeWijzigingsRegelToeAlsErRuimteIs(RoosterWijziging wr)
        {
            return true;
        }

        /// <summary>
        /// Renders the sheet div with the header, the short date, each row one tab deeper, and the
        /// opmerkingen block only when remarks exist. Header and remark strings are inserted
        /// verbatim, without HTML encoding.
        /// </summary>
        public String toHTMLString(String tabs)
        {
            String res = "";
            res += tabs;

            res += "<div class=\"sheet\">\n";

            res += tabs + "<div class=\"header\">" + Header + "</div>\n";
            // The date format follows the current culture of the thread.
            res += tabs + "<div class=\"datum\">" + GemaaktOp.ToShortDateString() + "</div>\n";

            for (int i = 0; i < MijnRegels.Count; i++)
                res += MijnRegels[i].toHTMLString(tabs + "\t") + "\n";

            if (opmerkingen.Count > 0)
            {
                res += tabs + "<div class=\"opmerkingen\">\n";

                for (int i = 0; i < Opmerkingen.Count; i++)
                    res += tabs + Opmerkingen[i] + "<br />\n";

                res += tabs + "</div>";
            }

            res += tabs + "</div>\n";

            return res;
        }

        /// <summary>
        /// Returns perRegel times the row count, but never less than minimum. With perRegel 3 and 7
        /// rows the product is 21, so minimum 30 returns 30 and minimum 15 returns 21. An empty
        /// sheet always returns minimum.
        /// </summary>
        public int getWeergaveDuur(int minimum, int perRegel)
        {
            int tijd = perRegel * MijnRegels.Count;
            if (tijd > minimum)
                return tijd;

            return minimum;
        }
    }
}
