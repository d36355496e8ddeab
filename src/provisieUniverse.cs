/*
 * Bundles a Presentation, its Eigenschappen and two result objects, MonitorVerdeelMatrix and
 * WijzigingsVerdeelMatrix, any of which may be null. The partial constructors chain into the
 * four-argument one and pass null for whatever they omit. The bevat methods let callers test which
 * parts are present before using them.
 */
namespace WindowsApplication1
{
    public class provisieUniverse
    {
        private Presentation presentatie;
        /**
         * Eigenschappen nog eens apart opslaan, voor het geval er geen presentatie is.
         */
        private Eigenschappen eigenschappen;
        /**
         * Uitkomsten van het berekenen van de grootte van de sheets van de presentatie.
         */
        private MonitorVerdeelMatrix monitorVerdeling;
        /**
         * Uitkomsten van het genereren van de presentatie.
         */
        private WijzigingsVerdeelMatrix wijzigingsVerdeling;

        /// <summary>
        /// Unlike the chained constructors, this one creates a fresh Eigenschappen instead of
        /// leaving it null, so bevatEigenschappen returns true right after construction.
        /// </summary>
        public provisieUniverse()
        {
            this.presentatie = null;
            this.eigenschappen = new Eigenschappen();
            this.monitorVerdeling = null;
            this.wijzigingsVerdeling = null;
        }

        public provisieUniverse(Presentation p, Eigenschappen e)
            : this(p, e, null, null)
        {
        }

        /// <summary>
        /// Leaves eigenschappen null, so bevatEigenschappen returns false for objects built this
        /// way.
        /// </summary>
        public provisieUniverse(Presentation p, MonitorVerdeelMatrix m, WijzigingsVerdeelMatrix w)
            : this(p, null, m, w)
        {
        }

        public provisieUniverse(Presentation p, Eigenschappen e, WijzigingsVerdeelMatrix w)
            : this(p, e, null, w)
        {
        }

        public provisieUniverse(Presentation p, Eigenschappen e, MonitorVerdeelMatrix m)
            : this(p, e, m, null)
        {
        }

        /// <summary>
        /// Stores all four references as given, without checks; any of them may be null.
        /// </summary>
        public provisieUniverse(Presentation p, Eigenschappen e, MonitorVerdeelMatrix m, WijzigingsVerdeelMatrix w)
        {
            this.presentatie = p;
            this.eigenschappen = e;
            this.monitorVerdeling = m;
            this.wijzigingsVerdeling = w;
        }

        public Presentation Presentatie
        {
            get
            {
                return presentatie;
            }
            set
            {
                presentatie = value;
            }
        }

        public Eigenschappen Eigenschappen
        {
            get
            {
                return eigenschappen;
            }
            set
            {
                eigenschappen = value;
            }
        }

        public MonitorVerdeelMatrix MonitorVerdeling
        {
            get
            {
                return monitorVerdeling;
            }
            set
            {
                monitorVerdeling = value;
            }
        }

        public WijzigingsVerdeelMatrix WijzigingsVerdeling
        {
            get
            {
                return wijzigingsVerdeling;
            }
            set
            {
                wijzigingsVerdeling = value;
            }
        }

        /// <summary>
        /// Each bevat check only tests its field for null and says nothing about whether the
        /// referenced object holds any data.
        /// </summary>
        public bool bevatPresentatie()
        {
            return presentatie != null;
        }

        public bool bevatEigenschappen()
        {
            return eigenschappen != null;
        }

        public bool bevatWijzigingsVerdeling()
        {
            return wijzigingsVerdeling != null;
        }

        public bool bevatMonitorVerdeling()
        {
            return monitorVerdeling != null;
        }
    }
}
