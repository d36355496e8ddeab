/*
 * Models one row as five WijzigingsRegelElement cells (groep, vak, uur, docent, lokaal), an
 * optional WijzigingsRegelComment, a marked flag and a docent sort string. A row can be built in
 * three ways: from a positional string list, from a WijzigingUitImport looked up by column name,
 * or from five separate strings. toHTMLString renders the cells inside one div. The two status
 * checks read only the suffix of the lokaal text.
 */
using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public class RoosterWijziging
    {
        private WijzigingsRegelElement groep;
        private WijzigingsRegelElement vak;
        private WijzigingsRegelElement uur;
        private WijzigingsRegelElement docent;
        private WijzigingsRegelElement lokaal;
        private WijzigingsRegelComment mijnCommentaar;
        private bool marked;
        private String docent_sorteer_waarde;


        /// <summary>
        /// Reads cells by position, so indexes 0 to 4 are required and a list with fewer than five
        /// entries throws ArgumentOutOfRangeException. A comment is created only when the list has
        /// exactly six entries; with seven or more, the comment stays null and the extra entries
        /// are ignored.
        /// </summary>
        public RoosterWijziging(List<String> content)
        {
            groep = new WijzigingsRegelElement(content[0]);
            vak = new WijzigingsRegelElement(content[1]);
            uur = new WijzigingsRegelElement(content[2]);
            docent = new WijzigingsRegelElement(content[3]);
            lokaal = new WijzigingsRegelElement(content[4]);
            if (content.Count == 6)
                mijnCommentaar = new WijzigingsRegelComment(content[5], 0);
            else
            {
                mijnCommentaar = null;
            }
            // Only the WijzigingUitImport constructor takes this value from its source; the other
            // constructors set an empty string.
            Docent_sorteer_waarde = "";

            marked = false;
        }

        /// <summary>
        /// Looks cells up by column name rather than by position. It always creates a comment from
        /// rta.Opmerking, even when that text is empty, so MijnCommentaar is never null after this
        /// constructor.
        /// </summary>
        public RoosterWijziging(WijzigingUitImport rta)
        {
            groep = new WijzigingsRegelElement(rta.getEenKolom("groep"));
            vak = new WijzigingsRegelElement(rta.getEenKolom("vak"));
            uur = new WijzigingsRegelElement(rta.getEenKolom("uur"));
            docent = new WijzigingsRegelElement(rta.getEenKolom("docent"));
            lokaal = new WijzigingsRegelElement(rta.getEenKolom("lokaal"));
            Docent_sorteer_waarde = rta.getDocentSorteerWaarde();
            mijnCommentaar = new WijzigingsRegelComment(rta.Opmerking, 0);
            marked = false;
        }

        /// <summary>
        /// Uses the same positional layout as the list constructor, but stores the passed comment
        /// reference itself, so the caller's object is shared. A sixth list entry, if present, is
        /// ignored.
        /// </summary>
        public RoosterWijziging(List<String> content, WijzigingsRegelComment opm)
        {
            groep = new WijzigingsRegelElement(content[0]);
            vak = new WijzigingsRegelElement(content[1]);
            uur = new WijzigingsRegelElement(content[2]);
            docent = new WijzigingsRegelElement(content[3]);
            lokaal = new WijzigingsRegelElement(content[4]);
            Docent_sorteer_waarde = "";
            mijnCommentaar = opm;
            marked = false;
        }

        /// <summary>
        /// Leaves the comment null, so toHTMLString omits the opmerking div for rows built this
        /// way.
        /// </summary>
        public RoosterWijziging(String g, String v, String u, String d, String l)
        {
            groep = new WijzigingsRegelElement(g);
            vak = new WijzigingsRegelElement(v);
            uur = new WijzigingsRegelElement(u);
            docent = new WijzigingsRegelElement(d);
            lokaal = new WijzigingsRegelElement(l);
            Docent_sorteer_waarde = "";
            mijnCommentaar = null;
            marked = false;
        }

        public WijzigingsRegelElement Groep
        {
            get
            {
                return groep;
            }
            set
            {
                groep = value;
            }
        }

        public String Docent_sorteer_waarde
        {
            get
            {
                return docent_sorteer_waarde;
            }
            set
            {
                docent_sorteer_waarde = value;
            }
        }

        public WijzigingsRegelElement Vak
        {
            get
            {
                return vak;
            }
            set
            {
                vak = value;
            }
        }

        public WijzigingsRegelElement Uur
        {
            get
            {
                return uur;
            }
            set
            {
                uur = value;
            }
        }

        public WijzigingsRegelElement Docent
        {
            get
            {
                return docent;
            }
            set
            {
                docent = value;
            }
        }

        public WijzigingsRegelElement Lokaal
        {
            get
            {
                return lokaal;
            }
            set
            {
                lokaal = value;
            }
        }
        public WijzigingsRegelComment MijnCommentaar
        {
            get
            {
                return mijnCommentaar;
            }
            set
            {
                mijnCommentaar = value;
            }
        }

        public bool Marked
        {
            get
            {
                return marked;
            }
            set
            {
                marked = value;
            }
        }

        /// <summary>
        /// Indents each cell one tab deeper than tabs and emits the comment div only when a comment
        /// exists. The clear:both div comes after the cells so the wrapper encloses any floated
        /// cells before it. The result has no trailing newline; Sheet.toHTMLString appends one.
        /// </summary>
        public String toHTMLString(String tabs)
        {
            String res = "";

            res += tabs + "<div class=\"wijziging\">\n";
            res += groep.toHTMLString(tabs + "\t") + "\n";
            res += vak.toHTMLString(tabs + "\t") + "\n";
            res += uur.toHTMLString(tabs + "\t") + "\n";
            res += docent.toHTMLString(tabs + "\t") + "\n";
            res += lokaal.toHTMLString(tabs + "\t") + "\n";
            if (mijnCommentaar != null)
                res += mijnCommentaar.toHTMLString(tabs + "\t") + "\n";
            res += tabs + "\t<div style=\"clear: both;\"></div>\n";
            res += tabs + "</div>";

            return res;
        }

        /// <summary>
        /// True only when the lokaal text ends in " vervallen" including the leading space: "B12
        /// vervallen" gives true, while a cell holding just "vervallen" gives false.
        /// </summary>
        public bool isVervallenLes()
        {
            return lokaal.Content.EndsWith(" vervallen");
        }

        /// <summary>
        /// Uses the same suffix rule with " nieuw": "B12 nieuw" gives true, while "B12 nieuwe"
        /// gives false.
        /// </summary>
        public bool isNieuweLes()
        {
            return lokaal.Content.EndsWith(" nieuw");
        }
    }
}
