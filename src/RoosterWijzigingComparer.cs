using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    public class RoosterWijzigingComparer : IComparer<RoosterWijziging>
    {
        /// <summary>
        /// Orders by teacher sort value as culture string comparison, then by hour content (as
        /// numbers when both are whole numbers); nulls sort first.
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

            // Hours that are whole numbers compare as numbers, so "9" sorts before "10"; other
            // hour texts compare as text.
            a = x.Uur.Content;
            b = y.Uur.Content;

            int uurA, uurB;
            i = (Int32.TryParse(a, out uurA) && Int32.TryParse(b, out uurB)) ? uurA.CompareTo(uurB) : a.CompareTo(b);
            if (i < 0) return -1;
            if (i > 0) return 1;

            //nu gelijk
            return 0;
        }
    }
}
