using System;
using System.Collections;

namespace WindowsApplication1
{
    /// <summary>
    /// wijziging uit import is een wijzigign op basis van uit arch. <br/>
    /// wijziging uit import kan dan ook parent zijn van een roosterwijziging
    /// </summary>
    public class WijzigingUitImport
    {
        /// <summary>
        /// systeem eigenschappen
        /// </summary>
        Eigenschappen e;

        /// <summary>
        /// arrays met oude informatie
        /// </summary>
        ArrayList groepen_o = new ArrayList();
        ArrayList docenten_o = new ArrayList();
        ArrayList lokalen_o = new ArrayList();
        ArrayList uren_o = new ArrayList();
        ArrayList vakken_o = new ArrayList();
         /// <summary>
        /// lijsten met nieuwe informatie
        /// </summary>
        ArrayList groepen_n = new ArrayList();
        ArrayList docenten_n = new ArrayList();
        ArrayList lokalen_n = new ArrayList();
        ArrayList uren_n = new ArrayList();
        ArrayList vakken_n = new ArrayList();

        /// <summary>
        /// Een opmerking die gekoppeld is aan de wijziging.
        /// </summary>
        string opmerking = "";

        /// <summary>
        /// verkrijg de opmerking
        /// </summary>
        public string Opmerking
        {
            get { return opmerking; }
            set { opmerking = value; }
        }


        /// <summary>
        /// WijzigingUitImport constructor, bevat referentei naar eigenschappen van het systeem
        /// </summary>
        /// <param name="e"></param>
        public WijzigingUitImport(Eigenschappen e)
        {
            this.e = e;
        }

        /// <summary>
        /// getter/setter voor oude groepen
        /// </summary>
        public ArrayList Groepen_o
        {
            get { return groepen_o; }
            set { groepen_o = value; }
        }
        
        /// <summary>
        /// getter/setter voor oude uren
        /// </summary>
        public ArrayList Uren_o
        {
            get { return uren_o; }
            set { uren_o = value; }
        }
        
        /// <summary>
        /// getter/setter voor oude lokalen
        /// </summary>
        public ArrayList Lokalen_o
        {
            get { return lokalen_o; }
            set { lokalen_o = value; }
        }
        
        /// <summary>
        /// getter/setter voor oude docenten
        /// </summary>
        public ArrayList Docenten_o
        {
            get { return docenten_o; }
            set { docenten_o = value; }
        }
        
        /// <summary>
        /// getter/setter voor oude vakken
        /// </summary>
        public ArrayList Vakken_o
        {
            get { return vakken_o; }
            set { vakken_o = value; }
        }
        
        /// <summary>
        /// getter/setter voor nieuwe groepen
        /// </summary>
        public ArrayList Groepen_n
        {
            get { return groepen_n; }
            set { groepen_n = value; }
        }
        
        /// <summary>
        /// getter/setter voor nieuwe uren
        /// </summary>
        public ArrayList Uren_n
        {
            get { return uren_n; }
            set { uren_n = value; }
        }
        
        /// <summary>
        /// getter/setter voor nieuwe lokalen
        /// </summary>
        public ArrayList Lokalen_n
        {
            get { return lokalen_n; }
            set { lokalen_n = value; }
        }

        /// <summary>
        /// getter/setter voor nieuwe docenten
        /// </summary>
        public ArrayList Docenten_n
        {
            get { return docenten_n; }
            set { docenten_n = value; }
        }
        
        /// <summary>
        /// getter/setter voor nieuwe vakken
        /// </summary>
        public ArrayList Vakken_n
        {
            get { return vakken_n; }
            set { vakken_n = value; }
        }
        
        /// <summary>
        /// vul een kolom met gegevens
        /// </summary>
        public void putEenKolom (ArrayList oude_elementen, ArrayList nieuwe_elementen, string type)
        {
            // Replaces the list references rather than copying, so later changes to the caller's
            // lists show up here. An unknown type is stored as teachers.
            switch (type)
            {
                case "docent": docenten_n = nieuwe_elementen;
                    docenten_o = oude_elementen;
                    break;
                case "lokaal": lokalen_n = nieuwe_elementen;
                    lokalen_o = oude_elementen;
                    break;
                case "groep": groepen_n = nieuwe_elementen;
                    groepen_o = oude_elementen;
                    break;
                case "vak": vakken_n = nieuwe_elementen;
                    vakken_o = oude_elementen;
                    break;
                case "uur": uren_n = nieuwe_elementen;
                    uren_o = oude_elementen;
                    break;
                default: docenten_n = nieuwe_elementen;
                    docenten_o = oude_elementen;
                    break;
                
            }
        }       
        
        /// <summary>
        /// laadt de concatenatie van alle docenten van deze wijziging
        /// </summary>
        public string getDocentSorteerWaarde()
        {
            //string met alle inhoud
            string r = "";

            //als nieuwe docenten array heeft
            if (Docenten_n.Count > 0)
            {
                for (int i = 0; i < Docenten_n.Count; i++)
                {
                    r += Docenten_n[i] + " ";
                }

                //verwijder spatie aan het eind
                r = r.Trim();
            }
            else if (Docenten_o.Count > 0)
            {
                for (int i = 0; i < Docenten_o.Count; i++)
                {
                    r += Docenten_o[i] + " ";
                }
                //verwijder spatie aan het eind
                r = r.Trim();
            }
            else
            {
                r = "";
            }

            return r;
        }

        /// <summary>
        /// bepaalt de inhoud van een bepaalde kolom in string notatie
        /// </summary>
        public string getEenKolom (string type)
        {            
            //ophalen separator
            string separator = e.getSeparator();

            //return variabele
            string r = "";
                
                //temporaries
                ArrayList o = new ArrayList();
                ArrayList n = new ArrayList();
            
                bool isLokaal = false;

            // An unknown type leaves both lists empty, so the result is an empty string.
            switch (type)
            {
                case "docent": o = Docenten_o;
                    n = Docenten_n;
                    break;
                case "lokaal": o = Lokalen_o;
                    n = Lokalen_n;
                    isLokaal = true;
                    break;
                case "uur": o = Uren_o;
                    n = Uren_n;
                    break;
                case "groep": o = Groepen_o;
                    n = Groepen_n;
                    break;
                case "vak": o = Vakken_o;
                    n = Vakken_n;
                    break;
            }
              
                //check voor lege elementen:
                //als er wel elementen nieuw zijn, maar geen elementen oud
                if (o.Count == 0 && n.Count > 0)
                {
                    for (int i = 0; i < n.Count; i++)
                    {
                        r += n[i];
                        if(i+1 < n.Count) r += " ";
                    }

                    // Only the room column gets a word added, " nieuw" when the room appears only
                    // in the new data.
                    if (isLokaal)
                    {
                        r += " nieuw";
                    }
                }
                //als er wel oude elementen zijn, maar geen nieuwe elementen
                if (o.Count > 0 && n.Count == 0)
                {
                    for(int i = 0; i < o.Count;i++)
                    {
                        r += o[i];
                        if(i+1 < o.Count)
                            r += " ";
                    }
                    // Likewise " vervallen" when the room appears only in the old data.
                    if (isLokaal)
                    {
                        r += " vervallen";
                    }
                }

                //als er wel zowel oude elementen en nieuwe elementen zijn
                if (o.Count > 0 && n.Count > 0)
                {
                    //true als niet alle elementen aan elkaar te koppelen zijn
                    bool isVerschillend = false;


                    //alle oude kolommen achter elkaar met een spatie ertussen plakken
                    for (int i = 0; i < o.Count; i++)
                    {
                        r += o[i];
                        if(i+1 < o.Count) r += " ";

                        //kijk of het element verschillend is
                        int gelijkteken = n.IndexOf(o[i]);
                        if (gelijkteken == -1) isVerschillend = true;
                    }

                    //kijk of er nieuwe elementen zijn die niet bij de oude elementen staan
                    for (int i = 0; i < n.Count; i++)
                    {
                        //als het nieuwe element niet in de oude array staat
                        int gelijkteken = o.IndexOf(n[i]);
                        if (gelijkteken == -1) isVerschillend = true;
                    }

                    // Example with separator "->": old [A] and new [B] give "A -> B".
                    if (isVerschillend)
                    {
                        r =  r + " " + separator + " ";

                        //alle nieuwe kolommen achter elkaar met een spatie ertussen plakken
                        for (int i = 0; i < n.Count; i++)
                        {
                            r += n[i];
                            if (i + 1 < n.Count) r += " ";
                        }
                    }
                }

                return r;
        }

        /// <summary>
        /// maakt een sorteer waarde van de wijziging;  deze geeft desgewenst de mogelijkheid om de wijzigingen te sorteren
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string sorteerWaarde (string type)
        {
            string r = "";

            //temp waarde array
            ArrayList waarde = new ArrayList();

            // New values come before old ones, and the values are joined with no space between
            // them. An unknown type gives an empty string.
            switch (type)
            {
                case "docent":
                    for (int i = 0; i < docenten_n.Count; i++)
                    {
                        waarde.Add(docenten_n[i]);
                    }
                    for (int i = 0; i < docenten_o.Count; i++)
                    {
                        waarde.Add(docenten_o[i]);
                    }
                    break;

                case "lokaal":
                    for (int i = 0; i < lokalen_n.Count; i++)
                    {
                        waarde.Add(lokalen_n[i]);
                    }
                    for (int i = 0; i < lokalen_o.Count; i++)
                    {
                        waarde.Add(lokalen_o[i]);
                    }
                    break;
                case "groep":
                    for (int i = 0; i < groepen_n.Count; i++)
                    {
                        waarde.Add(groepen_n[i]);
                    }
                    for (int i = 0; i < groepen_o.Count; i++)
                    {
                        waarde.Add(groepen_o[i]);
                    }
                    break;
                case "vak":
                    for (int i = 0; i < vakken_n.Count; i++)
                    {
                        waarde.Add(vakken_n[i]);
                    }
                    for (int i = 0; i < vakken_o.Count; i++)
                    {
                        waarde.Add(vakken_o[i]);
                    }
                    break;
                case "uur":
                for (int i = 0; i < uren_n.Count; i++)
                    {
                        waarde.Add(uren_n[i]);
                    }
                    for (int i = 0; i < uren_o.Count; i++)
                    {
                        waarde.Add(uren_o[i]);
                    }
                    break;
            }

            for (int i = 0; i < waarde.Count; i++)
            {
                //concateneer de inhoud met nieuwe inhoud
                r += waarde[i];
            }

            //levert de som string op
            return r;

        }
        
        /// <summary>
        /// gebruik deze functie om te kijken of deze wijziging alleen maar over docentwijziging gaat (so far)
        /// </summary>
        public bool isDocentWijziging()
        {
            bool r = false;

            //kijk of er verschillende docenten zijn                      
            if (Docenten_n.Count != Docenten_o.Count)
            {
                r = true;
            }
            else
            {
                // Compares position by position, so the same teachers in a different order still
                // count as a change.
                for (int i = 0; i < Docenten_n.Count; i++)
                {
                    if (Docenten_n[i].ToString() != Docenten_o[i].ToString()) r = true;
                }
            }

            //kijk of er verschillende uren zijn
            bool isVerschillendeUren = false;
            if (Uren_n.Count != Uren_o.Count)
            {
                isVerschillendeUren = true;
            }
            else
            {
                for (int i = 0; i < Uren_n.Count; i++)
                {
                    string uur_n = Uren_n[i].ToString();
                    string uur_o = Uren_o[i].ToString();

                    if (uur_n != uur_o) isVerschillendeUren = true;
                }
            }

            //kijk of er nieuwe groepen zijn
            bool isVerschillendeGroepen = false;
            if (Groepen_n.Count != Groepen_o.Count)
            {
                isVerschillendeGroepen = true;
            }
            else
            {
                for (int i = 0; i < Groepen_n.Count; i++)
                {
                    if (Groepen_n[i].ToString() != Groepen_o[i].ToString()) isVerschillendeGroepen = true;
                }
            }

            //kijk of er nieuwe lokalen zijn
            bool isVerschillendeLokalen = false;
            if (Lokalen_n.Count != Lokalen_o.Count)
            {
                isVerschillendeLokalen = true;
            }
            else
            {
                for (int i = 0; i < Lokalen_n.Count; i++)
                {
                    if (Lokalen_n[i].ToString() != Lokalen_o[i].ToString()) isVerschillendeLokalen = true;
                }
            }

            //kijk of er verschillende vakken
            bool isVerschillendeVak = false;
            if (Vakken_n.Count != Vakken_o.Count)
            {
                isVerschillendeVak = true;
            }
            else
            {
                for (int i = 0; i < Vakken_n.Count; i++)
                {
                    if (Vakken_n[i].ToString() != Vakken_o[i].ToString()) isVerschillendeVak = true;
                }
            }



            //als de wijziging alleen docenten betreft
            if (r == true
                && isVerschillendeVak == false
                && isVerschillendeUren == false
                && isVerschillendeLokalen == false
                && isVerschillendeGroepen == false)
            {
                return true;
            }


            return false;
        }




        /// <summary>
        /// geeft aan of de wijzigingen uit import een vervallen les is
        /// </summary>
        /// <returns></returns>
        public bool isVervallenLes()
        {

            //check of er helemaal geen docenten in nieuw zijn
            bool NoDocenten = Docenten_n.Count == 0;
            bool NoVakken = Vakken_n.Count == 0;
            bool NoUren = Uren_n.Count == 0;
            bool NoLokalen = Lokalen_n.Count == 0;
            bool NoGroepen = Groepen_n.Count == 0;

            if (NoDocenten && NoVakken && NoUren && NoLokalen && NoGroepen)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Geeft aan of de wijzigingen uit import een nieuwe les is
        /// </summary>
        /// <returns></returns>
        public bool isNieuweLes()
        {

            //check of er helemaal geen docenten in oud zijn
            bool NoDocenten = Docenten_o.Count == 0;
            bool NoVakken = Vakken_o.Count == 0;
            bool NoUren = Uren_o.Count == 0;
            bool NoLokalen = Lokalen_o.Count == 0;
            bool NoGroepen = Groepen_o.Count == 0;

            if (NoDocenten && NoVakken && NoUren && NoLokalen && NoGroepen)
                return true;
            else
                return false; 
        }

        /// <summary>
        /// laadt de concatenatie van alle informatie van deze wijziging, plus de scheidingstekens
        /// extra argumenten van eigenschappen relevant om aan scheidings karakter te komen
        /// </summary>
        public ArrayList getInhoud (Eigenschappen eigenschappen)
        {
            //return variabele
            ArrayList als_regels = new ArrayList();
            
            string oude_inhoudsopgave = "";
            string nieuwe_inhoudsopgave = "";
            string samen = "";
            
            //GROEP
            for (int i = 0; i < groepen_o.Count; i++)
            {
                oude_inhoudsopgave += groepen_o[i];
                if (i + 1 < groepen_o.Count) 
                    oude_inhoudsopgave += " ";
            }
            for (int i = 0; i < groepen_n.Count; i++)
            {
                nieuwe_inhoudsopgave += groepen_n[i];
                if (i + 1 < groepen_n.Count) 
                    nieuwe_inhoudsopgave += " ";
            }
            
            //lever samenvoeging
            if (oude_inhoudsopgave != "" && nieuwe_inhoudsopgave != "")
            {
                if (oude_inhoudsopgave != nieuwe_inhoudsopgave)
                    samen = oude_inhoudsopgave + " " + eigenschappen.getSeparator() + " " + nieuwe_inhoudsopgave;
                else
                    samen = oude_inhoudsopgave;}
            else
                samen = oude_inhoudsopgave + nieuwe_inhoudsopgave;
            // An entry is added even when the text is empty, so the list always has five items.
            als_regels.Add(samen);
            oude_inhoudsopgave = "";
            nieuwe_inhoudsopgave = "";
            samen = "";

            //VAK
            for (int i = 0; i < vakken_o.Count; i++)
            {
                oude_inhoudsopgave += vakken_o[i];
                if (i + 1 < vakken_o.Count) 
                    oude_inhoudsopgave += " ";
            }
            for (int i = 0; i < vakken_n.Count; i++)
            {
                nieuwe_inhoudsopgave += vakken_n[i];
                if (i + 1 < vakken_n.Count) 
                    nieuwe_inhoudsopgave += " ";
            }
            
            //lever samenvoeging
            if (oude_inhoudsopgave != "" && nieuwe_inhoudsopgave != "")
            {
                if (oude_inhoudsopgave != nieuwe_inhoudsopgave)
                    samen = oude_inhoudsopgave + " " + eigenschappen.getSeparator() + " " + nieuwe_inhoudsopgave;
                else
                    samen = oude_inhoudsopgave;
            }
            else
                samen = oude_inhoudsopgave + nieuwe_inhoudsopgave;
            als_regels.Add(samen);
            oude_inhoudsopgave = "";
            nieuwe_inhoudsopgave = "";
            samen = "";

            
            //URE
            for (int i = 0; i < uren_o.Count; i++)
            {
                oude_inhoudsopgave += uren_o[i];
                if (i + 1 < uren_o.Count) 
                    oude_inhoudsopgave += " ";
            }
            for (int i = 0; i < uren_n.Count; i++)
            {
                nieuwe_inhoudsopgave += uren_n[i];
                if (i + 1 < uren_n.Count) 
                    nieuwe_inhoudsopgave += " ";
            }
            
            //lever samenvoeging
            if (oude_inhoudsopgave != "" && nieuwe_inhoudsopgave != "")
            {
                if (oude_inhoudsopgave != nieuwe_inhoudsopgave)
                    samen = oude_inhoudsopgave + " " + eigenschappen.getSeparator() + " " + nieuwe_inhoudsopgave;
                else
                    samen = oude_inhoudsopgave;
            }
            else
                samen = oude_inhoudsopgave + nieuwe_inhoudsopgave;
            als_regels.Add(samen);
            oude_inhoudsopgave = "";
            nieuwe_inhoudsopgave = "";
            samen = "";

            //DOCENT
            for (int i = 0; i < docenten_o.Count; i++)
            {
                oude_inhoudsopgave += docenten_o[i];
                if (i + 1 < docenten_o.Count) 
                    oude_inhoudsopgave += " ";
            }
            for (int i = 0; i < docenten_n.Count; i++)
            {
                nieuwe_inhoudsopgave += docenten_n[i];
                if (i + 1 < docenten_n.Count) 
                    nieuwe_inhoudsopgave += " ";
            }
            
            //lever samenvoeging
            if (oude_inhoudsopgave != "" && nieuwe_inhoudsopgave != "")
            {
                if (oude_inhoudsopgave != nieuwe_inhoudsopgave)
                    samen = oude_inhoudsopgave + " " + eigenschappen.getSeparator() + " " + nieuwe_inhoudsopgave;
                else
                    samen = oude_inhoudsopgave;
            }
            else
                samen = oude_inhoudsopgave + nieuwe_inhoudsopgave;
            als_regels.Add(samen);
            oude_inhoudsopgave = "";
            nieuwe_inhoudsopgave = "";
            samen = "";

            //LOKAAL
            for (int i = 0; i < lokalen_o.Count; i++)
            {
                oude_inhoudsopgave += lokalen_o[i];
                if (i + 1 < lokalen_o.Count) 
                    oude_inhoudsopgave += " ";
            }
            for (int i = 0; i < lokalen_n.Count; i++)
            {
                nieuwe_inhoudsopgave += lokalen_n[i];
                if (i + 1 < lokalen_n.Count) 
                    nieuwe_inhoudsopgave += " ";
            }
            
            //lever samenvoeging
            if (oude_inhoudsopgave != "" && nieuwe_inhoudsopgave != "")
            {
                if (oude_inhoudsopgave != nieuwe_inhoudsopgave)
                    samen = oude_inhoudsopgave + " " + eigenschappen.getSeparator() + " " + nieuwe_inhoudsopgave;
                else
                    samen = oude_inhoudsopgave;
            }
            else
            {
                samen = oude_inhoudsopgave + nieuwe_inhoudsopgave;
                // Only the room gets " nieuw" or " vervallen" when one side is empty.
                if (oude_inhoudsopgave == "") samen += " nieuw";
                else if (nieuwe_inhoudsopgave == "") samen += " vervallen";
                
                //als er geen oude en geen nieuwe lokalen zijn, dan is samen leeg
                if(oude_inhoudsopgave == "" && nieuwe_inhoudsopgave == "")
                samen = "";
            }
            als_regels.Add(samen);

            return als_regels;
        }
        
        /// <summary>
        /// De compare overbodigheid
        /// </summary>
        /// <param name="a">eerste Wijziging</param>
        /// <param name="b">tweede Wijziging</param>
        /// <returns>Geeft true wanneer de Waarde van eerste wijziging lager of gelijk is aan die van tweede</returns>
        public static bool operator <(WijzigingUitImport a, WijzigingUitImport b)
        {
            string Waarde1 = a.sorteerWaarde("docent");
            string Waarde2 = b.sorteerWaarde("docent");

            //standaard vergelijking
            if (Waarde1.CompareTo(Waarde2) < 1)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// De vergelijking voor groter dan, deze vergelijkt eerste Wijziging met tweede Wijziging
        /// </summary>
        /// <param name="a">Eerste wijziging</param>
        /// <param name="b">Tweede wijziging</param>
        /// <returns>-Geeft true als Eerste waarde groter is, anders false</returns>
        public static bool operator >(WijzigingUitImport a, WijzigingUitImport b)
        {
            // Strict ordering on the concatenated teacher sort values: new teachers first, then
            // old ones.
            string Waarde1 = a.sorteerWaarde("docent");
            string Waarde2 = b.sorteerWaarde("docent");

            if (Waarde1.CompareTo(Waarde2) > 0)
            {
                return true;
            }
            return false;
        }

    }
}
