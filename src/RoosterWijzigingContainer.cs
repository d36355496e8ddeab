using System;
using System.Collections.Generic;

namespace WindowsApplication1
{
    /// <summary>
    /// Holds the change rows and remarks for display; Sort orders them by teacher, then by hour.
    /// </summary>
    public class RoosterWijzigingContainer
    {
        private List<RoosterWijziging> mijnRegels = new List<RoosterWijziging>(0);
        private List<string> mijnOpmerkingen = new List<string>(0);


        /// <summary>
        /// een lege RoosterWijzigingContainer
        /// </summary>
        public RoosterWijzigingContainer()
        {
        }


        /// <summary>
        /// een RoosterWijzigingContainer inclusief meegezonden RoosterWijziging
        /// </summary>
        /// <param name="r"></param>
        public RoosterWijzigingContainer(RoosterWijziging r)
        {
            mijnRegels.Add(r);
        }
        
        /// <summary>
        /// een RoosterWijzigingContainer inclusief meegezonden Lijst van RoosterWijzigingen
        /// </summary>
        /// <param name="lr"></param>
        public RoosterWijzigingContainer(List<RoosterWijziging> lr)
        {
            // Takes the caller's list by reference, so Add and Sort also change that list.
            mijnRegels = lr;
        }

        /// <summary>
        /// Een lijst van opmerkingen, alleen door te geven, niet te wijzigen
        /// </summary>
        public List<string> MijnOpmerkingen
        {
            // The property has no setter, but the returned list can still be changed by callers.
            get
            {
                return mijnOpmerkingen;
            }
        }
        /// <summary>
        /// Een lijst van RoosterWijzigingen, heeft een set en een get
        /// </summary>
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
        /// Voeg een roosterwijziging toe aan deze container
        /// </summary>
        /// <param name="r"></param>
        public void Add(RoosterWijziging r)
        {
            mijnRegels.Add(r);
        }

        /// <summary>
        /// voeg een opmerking toe aan de container
        /// </summary>
        /// <param name="s"></param>
        public void AddOpmerking(string s)
        {
            mijnOpmerkingen.Add(s);
        }

        /// <summary>
        /// Een methode die deze wijzigings container sorteert.
        /// </summary>
        public void Sort()
        {
            // List.Sort is not stable, so rows with the same teacher and the same hour may come
            // out in any order.
            RoosterWijzigingComparer r = new RoosterWijzigingComparer();
            mijnRegels.Sort(r);
        }

        /// <summary>
        /// De dimensie van de lijst
        /// </summary>
        /// <returns>Het aantal elementen in de container</returns>
        public int Dimensie()
        {
            return mijnRegels.Count;
        }

    }
}
