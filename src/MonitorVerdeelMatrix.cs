/*
 * Holds a list of names, each with its own list of keywords, in two parallel arrays where index i
 * of the keyword array belongs to name i. The string constructor parses the single-line form, with
 * rows split on "#REGEL#" and fields on "|", taking the first field as the name and the rest as
 * keywords. onnummerDeMonitorsNaarEenString writes that form back, or a tab-and-newline form for
 * display.
 */
using System;

namespace WindowsApplication1
{
    public class MonitorVerdeelMatrix
    {
        string[] namen;
        string[][] sleutelwoorden;

        public MonitorVerdeelMatrix()
        { }

        public MonitorVerdeelMatrix(string [] namen, string[][] sleutelwoorden)
        {
            // Stores the caller's arrays as given; the serializer expects sleutelwoorden to have a
            // non-null row for every name.
            this.sleutelwoorden = sleutelwoorden;
            this.namen = namen;
        }

        public MonitorVerdeelMatrix(string enkeleRegel)
        {
            if (enkeleRegel != null)
            {
                string[] seperators = new string[] {"#REGEL#" };
                // RemoveEmptyEntries drops empty rows, so "" gives zero names and
                // "a#REGEL##REGEL#b" gives two.
                string[] alle = enkeleRegel.Split(seperators, StringSplitOptions.RemoveEmptyEntries);
                Array.Resize(ref this.namen, alle.Length);                
                Array.Resize(ref this.sleutelwoorden, alle.Length);

                for (int i = 0; i < alle.Length; i++)
                {
                    // Empty fields are kept here: "a||b" yields name "a" with keywords "" and "b".
                    string[] rij = alle[i].Split(new char[] { '|' });
                    this.namen[i] = rij[0];
                    Array.Resize(ref this.sleutelwoorden[i], rij.Length - 1);

                    for (int j = 1; j < rij.Length; j++)
                    {
                        this.sleutelwoorden[i][j - 1] = rij[j];
                    }
                }
            }
            else
            {
                // Null input leaves both arrays null, which the serializer turns into an empty
                // string.
                this.sleutelwoorden = null;
                this.namen = null;
            }
        }


        public string[] Namen
        {
            get { return this.namen;}
            set { this.namen = value;}
        }

        public string[][] Sleutelwoorden
        {
            get { return this.sleutelwoorden; }
            set { this.sleutelwoorden = value; }
        }

        public string onnummerDeMonitorsNaarEenString(bool multiline)
        {
            string delimiter="|";
            string linebreak = "#REGEL#";
            
            if (multiline)
            {
                // Only the default "|" and "#REGEL#" form parses back through the string
                // constructor.
                delimiter="\t";
                linebreak="\n";
            }


            string result = "";
            if (this.namen != null)
            {
                for (int i = 0; i < this.namen.Length; i++)
                {
                    // The delimiter follows the name only when keywords follow, so name "a" with
                    // none becomes "a", which parses back to "a" with no keywords.
                    result +=  this.namen[i]+(this.sleutelwoorden[i].Length > 0 ? delimiter : "");
                    for (int j = 0; j < this.sleutelwoorden[i].Length; j++)
                    {
                        result += this.sleutelwoorden[i][j];
                        if (j + 1 < this.sleutelwoorden[i].Length)
                        {
                            result+=delimiter;
                        }
                    }
                    // The line break goes only between rows, so name "a" with keywords x and y
                    // followed by name "b" with none gives "a|x|y#REGEL#b".
                    if (i + 1 < this.namen.Length)
                    {
                        result+=linebreak;
                    }
                }
            }
            return result;
        }
    }
}
