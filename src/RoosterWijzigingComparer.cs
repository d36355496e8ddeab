using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public class RoosterWijzigingComparer : IComparer<RoosterWijziging>
    {
        /// <summary>
        /// Orders by teacher sort value, then by hour content, both as ordinal-free culture string
        /// comparisons; nulls sort first.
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

            // Hour is compared as text, so "10" sorts before "9".
            a = x.Uur.Content;
            b = y.Uur.Content;

            i = a.CompareTo(b);
            if (i < 0) return -1;
            if (i > 0) return 1;

            //nu gelijk
            return 0;
        }
    }
}
