/*
 * Keeps the change distribution as six parallel lists, one entry for each keyword, and converts it
 * to and from a delimited string. The constructor parses the single-line form.
 * OnnummerDeWijzigingsRegelsNaarEenString writes either that same form or a form with tabs and
 * newlines. The public setters replace whole lists, so callers must keep all six lists the same
 * length as Sleutelwoord or the writer throws.
 */
using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    /// <summary>
    /// De wijzigingsverdeling: per sleutelwoord de stamklassen waarvan de wijzigingen op de sheets
    /// van dat sleutelwoord komen, met vier vlaggen. Index i van elke lijst hoort bij sleutelwoord i.
    /// </summary>
    public class WijzigingsVerdeelMatrix
    {
        List<string> sleutelwoord = new List<string>(0);
        List<List<string>> stamklassen = new List<List<string>>(0);
        List<bool> vervangLessenTonen = new List<bool>(0);
        List<bool> vervallenLessenTonen = new List<bool>(0);
        List<bool> afdelingenVerwijderen = new List<bool>(0);
        List<bool> legeSheetToestaan = new List<bool>(0);

        /// <summary>
        /// Leest de verdeling uit de regel die OnnummerDeWijzigingsRegelsNaarEenString(false) maakt:
        /// "HAVO|4H1,4H2|True|True|False|False#REGEL#DOC||True|True|False|False".
        /// </summary>
        public WijzigingsVerdeelMatrix(string enkeleRegel)
        {
            // A null string gives an empty distribution, which BenIkGevuld reports as false.
            if (enkeleRegel == null)
            {
                return;
            }

            // RemoveEmptyEntries drops the empty piece after a trailing #REGEL#, which
            // Wijzigingsverdeler writes after every row, and turns an empty string into zero rows.
            string[] alle = enkeleRegel.Split(new string[] { "#REGEL#" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < alle.Length; i++)
            {
                // Each row needs at least six fields, or rij[5] throws IndexOutOfRangeException;
                // any fields after the sixth are ignored.
                string[] rij = alle[i].Split(new char[] { '|' });
                this.sleutelwoord.Add(rij[0]);
                // An empty class field, as in "DOC||True|…", becomes an empty list rather than a
                // list with one empty name.
                this.stamklassen.Add(new List<string>(rij[1].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)));
                // The comparison is exact and case-sensitive, so anything but "True", including
                // "true", reads as false; bool.ToString in the writer gives "True".
                this.vervangLessenTonen.Add(rij[2] == "True");
                this.vervallenLessenTonen.Add(rij[3] == "True");
                this.afdelingenVerwijderen.Add(rij[4] == "True");
                this.legeSheetToestaan.Add(rij[5] == "True");
            }
        }

        public List<string> Sleutelwoord
        {
            get { return this.sleutelwoord; }
            set { this.sleutelwoord = value; }
        }

        public List<List<string>> Stamklassen
        {
            get { return this.stamklassen; }
            set { this.stamklassen = value; }
        }

        public List<bool> VervangLessenTonen
        {
            get { return this.vervangLessenTonen; }
            set { this.vervangLessenTonen = value; }
        }

        public List<bool> VervallenLessenTonen
        {
            get { return this.vervallenLessenTonen; }
            set { this.vervallenLessenTonen = value; }
        }

        public List<bool> AfdelingenVerwijderen
        {
            get { return this.afdelingenVerwijderen; }
            set { this.afdelingenVerwijderen = value; }
        }

        public List<bool> LegeSheetToestaan
        {
            get { return this.legeSheetToestaan; }
            set { this.legeSheetToestaan = value; }
        }

        /// <summary>
        /// Waar als minstens één sleutelwoord minstens één stamklas heeft.
        /// </summary>
        public bool BenIkGevuld()
        {
            foreach (List<string> klassen in this.stamklassen)
            {
                if (klassen.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Het omgekeerde van de constructor; met multiline tabs tussen de velden en enters tussen de regels.
        /// </summary>
        public string OnnummerDeWijzigingsRegelsNaarEenString(bool multiline)
        {
            string delimiter = "|";
            string linebreak = "#REGEL#";

            if (multiline)
            {
                delimiter = "\t";
                linebreak = "\n";
            }

            // Example: keyword HAVO with 4H1 and 4H2 and flags True, True, False, False gives
            // "HAVO|4H1,4H2|True|True|False|False"; the line break goes only between rows, never
            // after the last one.
            string result = "";
            for (int i = 0; i < this.sleutelwoord.Count; i++)
            {
                // The booleans concatenate as "True" or "False", which the constructor compares
                // against, so single-line output reads back the same as long as no keyword or
                // class contains '|', ',' or "#REGEL#".
                result += this.sleutelwoord[i] + delimiter + String.Join(",", this.stamklassen[i].ToArray()) + delimiter +
                    this.vervangLessenTonen[i] + delimiter + this.vervallenLessenTonen[i] + delimiter +
                    this.afdelingenVerwijderen[i] + delimiter + this.legeSheetToestaan[i];
                if (i + 1 < this.sleutelwoord.Count)
                {
                    result += linebreak;
                }
            }
            return result;
        }
    }
}
