using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace WindowsApplication1
{
	/// <summary>
	/// Deze klasse bevat alle eigenschappen van het slideprogramma Provisie.
	/// </summary>
	public class Eigenschappen
	{
		//hierin worden alle eigenschappen bijgehouden
		private List<string[]> alleEigenschappen;

		//de naam van het eigenschappenbestand, waarin die gegevens worden opgeslagen
		public string naamEigenschappenbestand = "provisie.EIG";

		/// <summary>
		/// Constructor van de eigenschappenklasse. Standaardparameters worden geladen: waarden voor de interface van Provisie.
		/// </summary>
		public Eigenschappen() 
		{
			// Starts empty so every getter still works when no settings file exists; each getter
			// then adds its default line on first read.
			alleEigenschappen = new List<string[]>(0);

			//controleer eerst of er een bestand is waaruit waarden kunnen worden ingelezen...
			if (File.Exists(naamEigenschappenbestand))
			{
				// The file name has no folder, so it is resolved against the current working
				// directory, not the program folder.
				FileStream fs = new FileStream(naamEigenschappenbestand, FileMode.Open, FileAccess.Read);
				
				StreamReader sr = new StreamReader(fs);
				
				string s;

				//als er een bestand is: lees deze in die file...
				while ((s = sr.ReadLine()) != null)
				{
					//regels kunnen onnodige spaties bevatten
					s = s.Trim();

					//alle regels worden opgeknipt met Tabs
					string[] ss = s.Split('\t');

					//en bewaard
					alleEigenschappen.Add(ss);
				}

				sr.Close();
				fs.Close();
			}
		}

		//eigenschap: dit is een array van eigenschappen, gescheiden door tabs.
		public List<string[]> AlleEigenschappen
		{
			get { return alleEigenschappen; }
			set { alleEigenschappen = value; }
		}

		//kijk of het eigenschappenbestand bestaat..
		public bool bestaatEigenschappenBestand()
		{
			return File.Exists(naamEigenschappenbestand);
		}

		//schrijf alle gewijzigde parameters weg in het eigenschappenbestand
		public void schrijfEigenschappenWegNaarBestand()
		{
			string s = toTxt();

			//het maken van het eigenschappenbestand kan ook mislukken..... In dat geval: foutmelding genereren.
			try
			{
				//Als het bestand waarin wordt geschreven niet bestaat, maak dit dan eerst aan...
				if (!bestaatEigenschappenBestand())
				{
					// Creates the file first because the Truncate open below throws when the file does
					// not exist.
					new FileStream(naamEigenschappenbestand, FileMode.OpenOrCreate, FileAccess.Write).Close();
				}

				// Truncate empties the existing file before writing, so the whole list replaces
				// the old contents.
				FileStream fs = new FileStream(naamEigenschappenbestand, FileMode.Truncate, FileAccess.Write);
				
				StreamWriter sw = new StreamWriter(fs);
				
				sw.Write(s);
			
				sw.Close();
				fs.Close();
			}

			//waarschijnlijk mist Provisie hier rechten....
			catch (IOException)		{
				// On failure the user sees a message and the settings stay only in memory; no
				// exception reaches the caller.
				MessageBox.Show("Provisie kon geen eigenschappenbestand aanmaken vanwege een schrijfprobleem.", "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException)	{
				MessageBox.Show("Provisie kon geen eigenschappenbestand aanmaken omdat het geen rechten heeft in de betreffende map.", "Foutmelding", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region privateFuncties

		//functie die zoekt naar de index van een eigenschappenregel
		private int indexOf(string eigenschap)
		{
			for (int i = 0; i < alleEigenschappen.Count; i++)
			{
				// Names match exactly and case-sensitively, and the first matching line wins; a
				// later duplicate line is never read or updated.
				if (alleEigenschappen[i][0] == eigenschap) 
					return i;
			}

			return -1;
		}

		//functie die direct een waarde uit alleEigenschappen kan vinden
		private string vindWaardeOpRegelInBestand(int index)
		{
			if (index < 0)
				return "";

			if (index >= alleEigenschappen.Count)
				return "";
			
			string[] ss = alleEigenschappen[index];
			
			// Only lines with exactly one tab count as set; a line with no tab or with several
			// tabs reads as empty, so the getter replaces it with the default.
			if (ss.Length != 2)
				return "";
			
			return ss[1];
		}
		
		//functie die een waarde aanpast zodat hij de nieuwste waarde bevat in de interface van Provisie
		private void setWaarde(string eigenschap, string waarde)
		{
			// A null name or value is ignored without notice, so the stored value stays as it was.
			if (eigenschap != null && waarde != null)
			{
				//Een index kan wel of niet worden gevonden
				int index = indexOf(eigenschap);

				//Als de eigenschap wel gevonden kon worden in het eigenschappenbestand: werk deze dan bij..
				if (index >= 0)
				{
					// A fresh two-element array replaces the old line, so any extra tab-separated
					// parts on that line are dropped.
					alleEigenschappen[index] = new string[2];
					alleEigenschappen[index][0] = eigenschap;
					alleEigenschappen[index][1] = waarde;
				}

				//Als de eigenschap niet is gevonden: maak dan een nieuwe lijn aan in alleEigenschappen.
				else
				{
					string[] ss = new string[2];
					ss[0] = eigenschap;
					ss[1] = waarde;

					alleEigenschappen.Add(ss);
				}
			}
		}
	
		//functie die een waarde inleest uit de eigenschappen, maar een default waarde instelt als er niets wordt gevonden
		private string getWaardeOfDefault(string id, string def)
		{
			// Reading has a side effect: a missing or empty value writes the default into the
			// list, and the next save stores it in the file.
			int index = indexOf(id);
			if (index == -1)
			{
				setWaarde(id, def);
				return def;
			}

			string waarde = vindWaardeOpRegelInBestand(index);
			// An empty stored value is treated as missing, so a setting can never keep "" through
			// a read; for a "" default this rewrites the line to a proper two-part line.
			if (waarde == "")
			{
				setWaarde(id, def);
				return def;
			}

			return waarde;
		}


		#endregion
		//weergaveduur van een slide
		public string getWeergaveduurSlides()		
		{
			return getWaardeOfDefault("WEERGAVEDUUR SLIDES", "5000"); 
		}

		//tijd tussen laden van nieuwe regels
		public string getWeergaveduurRegels()	
		{
			return getWaardeOfDefault("WEERGAVEDUUR REGELS", "1000");	
		}

		//achtergrondkleur van de presentatie
		public string getAchtergrondkleurSlides()
		{
			return getWaardeOfDefault("ACHTERGRONDKLEUR SLIDES", "White");	
		}

		//font van de presentatie
		public string getFontSlides()			
		{
			return getWaardeOfDefault("FONT SLIDES", "Arial");					
		}

		//fontkleur van de presentatie
		public string getFontKleurSlides()	
		{
			return getWaardeOfDefault("FONTKLEUR SLIDES", "Black");	
		}

		//fontsize headers in de presentatie
		public string getFontSizeHeader()	
		{
			return getWaardeOfDefault("FONTSIZE HEADER", "35");	
		}
		//fontsize van gewone regels in de presentatie
		public string getFontSizeContent()	
		{
			return getWaardeOfDefault("FONTSIZE SLIDES", "12");
		}
		
		//marge boven aan de presentatie
		public string getMargeTop()		
		{
			return getWaardeOfDefault("TOPMARGE SLIDES", "20");
		}

		//marge rechts
		public string getMargeRechts()		
		{
			return getWaardeOfDefault("RECHTERMARGE SLIDES", "30");	
		}

		//marge onder
		public string getMargeOnder()
		{
			return getWaardeOfDefault("ONDERMARGE SLIDES", "20");	
		}
		
		//marge links
		public string getMargeLinks()
		{
			return getWaardeOfDefault("LINKERMARGE SLIDES", "30");	
		}
		
		//haal de breedtes van de kolommen op in één string
		public string getKolomBreedtesInString()
		{
			return getWaardeOfDefault("KOLOMBREEDTES", "20|15|25|20|20");	
		}

		//haal het separatorsymbool op
		public string getSeparator()
		{
			return getWaardeOfDefault("SEPARATOR", "»");	
		}

		//haal de ontwerpbreedte op uit de eigenschappen
		public string getOntwerpBreedte()
		{
			return getWaardeOfDefault("ONTWERPBREEDTE", "800");	
		}

		//haal de ontwerphoogte op uit de eigenschappen
		public string getOntwerpHoogte()
		{
			return getWaardeOfDefault("ONTWERPHOOGTE", "600");	
		}

		//haal de monitornaam op
		public string getMonitorNaam()
		{
			// With a "" default this still adds the line "NAAM MONITOR\t" on first read, so the
			// key appears in the saved file.
			return getWaardeOfDefault("NAAM MONITOR", "");	
		}
		
		//haal de wijzigingenvraag op.
		public bool getWijzigingenVraagNegeren()
		{
			// Only the exact text "Ja" counts as true; any other stored text, including "ja",
			// reads as false.
			return (getWaardeOfDefault("WIJZIGINGENVRAAG", "Nee") == "Ja");
		}

		//haal de wijzigingenvraag als een string op
		private string getWijzigingenVraagAlsString()
		{
			return getWaardeOfDefault("WIJZIGINGENVRAAG", "Nee");
		}

		//haal de presentatiemodus op
		public bool getPresentatieModus()
		{
			// Only the exact text "AAN" turns presentation mode on.
			return (getWaardeOfDefault("PRESENTATIEMODUS", "UIT") == "AAN");
		}

		//haal de presentatiemodus op als string
		private string getPresentatieModusAlsString()
		{
			return getWaardeOfDefault("PRESENTATIEMODUS", "UIT");
		}

		//haal de presentatielocatie op
		public string getPresentatieLocatie()
		{
			return getWaardeOfDefault("PRESENTATIELOCATIE", "");
		}

		//haal welk scherm Provisie moet gebruiken om te presenteren
		public string getWeergaveScherm()
		{
			return getWaardeOfDefault("SCHERM", "1");
		}
		
		//haal lokale monitorverdeling op
		public string getMonitorVerdeling()
		{
			return getWaardeOfDefault("IP VERDELING", "");
		}

		//haal lokale wijzigingsverdeling op
		public string getWijzigingVerdeling()
		{
			return getWaardeOfDefault("WIJZIGINGSVERDELING", "");
		}




		//zet een aantal waarden
		//zet de weergaveduur van slides..
		public void setWeergaveduurSlides(string waarde)
		{
			setWaarde("WEERGAVEDUUR SLIDES", waarde);
		}

		//zet de weergaveduur van regels..
		public void setWeergaveduurRegels(string waarde)
		{
			setWaarde("WEERGAVEDUUR REGELS", waarde);
		}

		//zet de achtergrondkleur van slides
		public void setAchtergrondkleurSlides(string waarde)
		{
			setWaarde("ACHTERGRONDKLEUR SLIDES", waarde);
		}

		//zet het font van slides
		public void setFontSlides(string waarde)
		{
			setWaarde("FONT SLIDES", waarde);
		}

		//zet de fontkleur van slides
		public void setFontKleurSlides(string waarde)
		{
			setWaarde("FONTKLEUR SLIDES", waarde);
		}

		//zet de fontsize van headers
		public void setFontSizeHeader(string waarde)
		{
			setWaarde("FONTSIZE HEADER", waarde);
		}

		//zet de fontsize van slides
		public void setFontSizeContent(string waarde)
		{
			setWaarde("FONTSIZE SLIDES", waarde);
		}
			
		//Stel de marges in..
		public void setMargeTop(string waarde)
		{
			setWaarde("TOPMARGE SLIDES", waarde);
		}

		//stel rechtermarge in
		public void setMargeRechts(string waarde)
		{
			setWaarde("RECHTERMARGE SLIDES", waarde);
		}
	
		//stel ondermarge in
		public void setMargeOnder(string waarde)
		{
			setWaarde("ONDERMARGE SLIDES", waarde);
		}

		//linkermarge
		public void setMargeLinks(string waarde)
		{
			setWaarde("LINKERMARGE SLIDES", waarde);
		}
		
		//stel de kolombreedtes in met één string
		public void setKolomBreedtes(string waarde)
		{
			setWaarde("KOLOMBREEDTES", waarde);
		}

		//stel de kolombreedtes in met individuele waarden per kolom
		//als één van de kolombreedtes leeg of "0" is: verander deze dan in "10"
		public void setKolomBreedtes(string g, string v, string u, string d, string l)
		{
			//er moeten een aantal eisen worden gesteld aan de invoer...
			if (g == "" || g == "0")
				g = "10";

			// The fallback applies to every column on its own; example: ("", "15", "0", "20",
			// "30") is stored as "10|15|10|20|30". Non-numeric text is stored as given.
			if (v == "" || v == "0")
				v = "10";

			if (u == "" || u == "0")
				u = "10";
			
			if (d == "" || d == "0")
				d = "10";

			if (l == "" || l == "0")
				l = "10";

			//sluit deze parameters samen in één zinnetje...
			setWaarde("KOLOMBREEDTES", g + "|" + v + "|" + u + "|" + d + "|" + l);
		}

		//stel het separatorsymbool in
		public void setSeparator(string waarde)
		{
			setWaarde("SEPARATOR", waarde);
		}

		//Sla de ontwerpbreedte op in de eigenschappen
		public void setOntwerpBreedte(string waarde)
		{				
			if (waarde == "")
				waarde = "800";

			try
			{
				// Clamps the width to 800..1920; example: "640" becomes "800", "2560" becomes
				// "1920", and "abc" falls into the catch and becomes "800".
				if (Int32.Parse(waarde) < 800) waarde = "800";
				if (Int32.Parse(waarde) > 1920) waarde = "1920";
			}
			catch
			{
				waarde = "800";
			}
	
			//schrijf de ontwerpbreedte weg in de eigenschappen
			setWaarde("ONTWERPBREEDTE", waarde);
		}

		//zet de ontwerphoogte
		public void setOntwerpHoogte(string waarde)
		{
			if (waarde == "")
				waarde = "600";

			try
			{
				// Clamps the height to 600..1080 the same way; "1200" becomes "1080", and text
				// that does not parse becomes "600".
				if (Int32.Parse(waarde) < 600) waarde = "600";
				if (Int32.Parse(waarde) > 1080) waarde = "1080";
			}
			catch
			{
				waarde = "600";
			}
	
			//schrijf de ontwerphoogte weg in de eigenschappen
			setWaarde("ONTWERPHOOGTE", waarde);
		}
	
		//zet de monitornaam
		public void setMonitorNaam(string waarde)
		{
			setWaarde("NAAM MONITOR", waarde);
		}

		//Zet de wijzigingenvraag
		public void setWijzigingenVraag(bool b)
		{
			setWaarde("WIJZIGINGENVRAAG", b ? "Ja" : "Nee");
		}

		//stel de presentatiemodus in
		public void setPresentatieModus(bool b)
		{
			setWaarde("PRESENTATIEMODUS", b ? "AAN" : "UIT");
		}

		//stel de presentatielocatie in
		public void setPresentatieLocatie(string waarde)
		{
			setWaarde("PRESENTATIELOCATIE", waarde);
		}

		//stel het weergavescherm in
		public void setWeergaveScherm(string waarde)
		{
			setWaarde("SCHERM", waarde);
		}
		
		//stel de wijzigingsverdeling in
		public void setWijzigingVerdeling(string waarde)
		{
			setWaarde("WIJZIGINGSVERDELING", waarde);
		}
		
		//stel de monitorverdeling in
		public void setMonitorVerdeling(string waarde)
		{
			setWaarde("IP VERDELING", waarde);
		}



		//haal de kolombreedtes op als lijst van vijf getallen; ontbrekende kolommen krijgen breedte 10
		public List<int> getKolomBreedtesInList()
		{
			List<int> breedtes = new List<int>(5);
				
			string s = this.getKolomBreedtesInString();
			char[] scheidingsteken = { '|' };

			// Reads at most five parts; example: "20|15" gives 20, 15, 10, 10, 10, and a sixth
			// part is ignored. A part that is not a number gets width 10 as well.
			string[] delen = s.Split(scheidingsteken);
			int breedte;
			for (int x = 0; x < delen.Length && x < 5; x++)
				breedtes.Add(Int32.TryParse(delen[x], out breedte) ? breedte : 10);

			//als lengte kolombreedtes voor provisie niet correct is: maak de array dan wel correct...
			while (breedtes.Count < 5)
				breedtes.Add(10);

			//en geef de breedtes terug
			return breedtes;
		}

		//voeg de opslaan-functionaliteit in; eerst schrijven we de eigenschappen van de presentatie in xml (van <metainformatie> tot </metainformatie>)
		public void toXML(XmlTextWriter presentatieWriter)	
		{
			//bereid presentatie voor om xml-waarden toe te voegen
			presentatieWriter.WriteStartElement("METAINFORMATION");

			//schrijf waarden over naar de xml-folder
			presentatieWriter.WriteStartElement("WEERGAVEDUURSLIDES");
			// Each getter call here may add a default line to the list, so writing the XML can
			// change what the next save puts in the file.
			presentatieWriter.WriteString(getWeergaveduurSlides());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("WEERGAVEDUURPERREGEL");
			presentatieWriter.WriteString(getWeergaveduurRegels());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("ACHTERGRONDKLEUR");
			presentatieWriter.WriteString(getAchtergrondkleurSlides());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("FONT");
			presentatieWriter.WriteString(getFontSlides());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("HEADERFONTSIZE");
			presentatieWriter.WriteString(getFontSizeHeader());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("SLIDEFONTSIZE");
			presentatieWriter.WriteString(getFontSizeContent());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("TOPMARGESLIDES");
			presentatieWriter.WriteString(getMargeTop());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("RECHTERMARGESLIDES");
			presentatieWriter.WriteString(getMargeRechts());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("ONDERMARGESLIDES");
			presentatieWriter.WriteString(getMargeOnder());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("LINKERMARGESLIDES");
			presentatieWriter.WriteString(getMargeLinks());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("FONTKLEURSLIDES");
			presentatieWriter.WriteString(getFontKleurSlides());
			presentatieWriter.WriteEndElement();

			presentatieWriter.WriteStartElement("KOLOMBREEDTES");
			// Writes the raw stored string, not the corrected five-number list, so bad or short
			// column text goes into the XML unchanged.
			presentatieWriter.WriteString(getKolomBreedtesInString());
			presentatieWriter.WriteEndElement();
			
			//schrijf de ontwerpbreedte weg
			presentatieWriter.WriteStartElement("ONTWERPBREEDTE");
			presentatieWriter.WriteString(getOntwerpBreedte());
			presentatieWriter.WriteEndElement();

			//schrijf de ontwerphoogte weg
			presentatieWriter.WriteStartElement("ONTWERPHOOGTE");
			presentatieWriter.WriteString(getOntwerpHoogte());
			presentatieWriter.WriteEndElement();




			//sluit de metainformation..
			presentatieWriter.WriteEndElement();

		}

		//zet alle eigenschappen om naar tekst: per regel een eigenschap en een waarde, gescheiden door een tab
		public string toTxt()
		{
			// Builds the text by repeated concatenation, which copies the whole string once per
			// entry.
			string s = "";

			foreach (string[] ss in alleEigenschappen)
			{
				// Entries that are not key/value pairs still write their first part, so a blank
				// line read from the file is saved again as "\t".
				s = s + ss[0] + "\t";

				if (ss.Length >= 2)
					s = s + ss[1];

				//vergeet enter niet...
				s = s + "\r\n";
			}

			return s;
		}
	}
}
