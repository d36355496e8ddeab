using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public class RoosterWijzigingComparer : IComparer<RoosterWijziging>
    {
        /// <summary>
        /// Orders by teacher sort value as culture string comparison, then by the whole number the
        /// hour content starts with, then by hour content as text; nulls sort first.
        /// </summary>
        public int Compare(RoosterWijziging x, RoosterWijziging y)
        {
            if (x == null && y == null) return 0;
            if (x == null) return -1;
            if (y == null) return 1;

            // Docent_sorteer_waarde and Uur.Content must be non-null, or CompareTo throws here.
            string a = x.Docent_sorteer_waarde;
            string b = y.Docent_sorteer_waarde;

            int i = a.CompareTo(b);
            if (i < 0) return -1;
            if (i > 0) return 1;

            // Hours compare by the whole number they start with, so "9" sorts before "10" and a
            // moved lesson ("3 » 1") sorts with 3; with the same number, or none (these come after
            // the numbered ones), they compare as text.
            a = x.Uur.Content;
            b = y.Uur.Content;

            i = beginGetal(a).CompareTo(beginGetal(b));
            if (i == 0) i = a.CompareTo(b);
            if (i < 0) return -1;
            if (i > 0) return 1;

            //nu gelijk
            return 0;
        }

        // The whole number an hour starts with, or Int32.MaxValue when it starts with none.
        static int beginGetal(string uur)
        {
            int lengte = 0, getal;
            while (lengte < uur.Length && Char.IsDigit(uur[lengte])) lengte++;
            return Int32.TryParse(uur.Substring(0, lengte), out getal) ? getal : Int32.MaxValue;
        }
    }
}
