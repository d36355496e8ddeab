/*
 * Exercises the slide show, screen filtering, HTML export, settings dialog and about box against a
 * small presentation written to disk. Each test gets a folder from Hulp.NieuweMap, writes
 * provisie.EIG settings and rooster.xml by relative path, and opens the editor. The windows the
 * editor opens are answered by callbacks given to Hulp.Beantwoord, in the order they appear, and
 * the captions it returns are asserted on afterwards. Private fields and methods are reached
 * through Hulp.Veld and Hulp.Roep.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class WeergaveTests
    {
        /// <summary>
        /// The HTML test joins this folder with "web" to find files it created by relative path, so
        /// relative paths resolve inside it.
        /// </summary>
        string map;

        public WeergaveTests()
        {
            map = Hulp.NieuweMap();
        }

        /// <summary>
        /// Every row is the same except GROEP, which carries its index (4H0, 4H1, …); only the row
        /// count matters for display time.
        /// </summary>
        static string Regels(int aantal)
        {
            string r = "";
            for (int i = 0; i < aantal; i++)
            {
                r += "<REGEL><GROEP>4H" + i + "</GROEP><VAK>EN</VAK><UUR>3</UUR><DOCENT>ABC</DOCENT><LOKAAL>101</LOKAAL></REGEL>";
            }
            return r;
        }

        // HAVO with 2 rows, VWO with 7, the teacher sheet with 1, and a monitor distribution.
        static string Presentatie()
        {
            // The path is returned so callers can load the file, rewrite it or set its timestamp.
            string pad = Path.Combine(Environment.CurrentDirectory, "rooster.xml");
            File.WriteAllText(pad, "<PRESENTATION><SLIDEINFORMATION>" +
                "<SLIDE><NAAM>HAVO</NAAM><HEADER>HAVO</HEADER><ROOSTERWIJZIGINGEN>" + Regels(2) + "</ROOSTERWIJZIGINGEN></SLIDE>" +
                "<SLIDE><NAAM>VWO</NAAM><HEADER>VWO</HEADER><ROOSTERWIJZIGINGEN>" + Regels(7) + "</ROOSTERWIJZIGINGEN></SLIDE>" +
                "<SLIDE><NAAM>Docenten</NAAM><HEADER>Docenten</HEADER><ROOSTERWIJZIGINGEN>" + Regels(1) + "</ROOSTERWIJZIGINGEN></SLIDE>" +
                "</SLIDEINFORMATION><MONITORVERDELING>" +
                "<REGEL><NAAM>Hal</NAAM><SLEUTELWOORDEN><SLEUTELWOORD>HAVO</SLEUTELWOORD><SLEUTELWOORD>doc</SLEUTELWOORD></SLEUTELWOORDEN></REGEL>" +
                "<REGEL><NAAM>Lokaal</NAAM><SLEUTELWOORDEN><SLEUTELWOORD>VWO</SLEUTELWOORD></SLEUTELWOORDEN></REGEL>" +
                "</MONITORVERDELING></PRESENTATION>");
            return pad;
        }

        static MainApplicationForm EditorMetPresentatie(string instellingen)
        {
            // The settings are written before the editor is created, so they are in place when it
            // starts.
            File.WriteAllText("provisie.EIG", instellingen);
            MainApplicationForm editor = Hulp.Editor();
            // The file path goes in the sender slot of the handler.
            Hulp.Roep(editor, "openPresentatieOpLocatie", Presentatie(), EventArgs.Empty);
            return editor;
        }

        static List<string> Namen(Presentation p)
        {
            // ConvertAll keeps order, so the assertions compare names in presentation order.
            return p.Sheets.ConvertAll(s => s.Naam);
        }

        [Fact]
        public void TheShowMovesToTheNextSheetForTheTimeThatSheetNeedsAndAClickEndsIt()
        {
            // A 3000 ms minimum per sheet and 1000 ms per row.
            MainApplicationForm editor = EditorMetPresentatie("WEERGAVEDUUR SLIDES\t3000\r\nWEERGAVEDUUR REGELS\t1000\r\n");
            Sheet getoond = null;
            TimeSpan duur = TimeSpan.Zero;
            bool gesloten = false;
            Hulp.Beantwoord(f =>
            {
                FullscreenForm show = (FullscreenForm)f;
                // Advancing from HAVO gives VWO, whose 7 rows take 7 × 1000 = 7000 ms, above the
                // 3000 ms minimum.
                show.VerhoogIndexVanSheets();
                getoond = show.sheetPreview.SheetToPreview;
                object balk = Hulp.Veld<object>(show, "sheetProgress");
                // The span between the progress bar's two time marks is taken as the time planned
                // for the sheet.
                duur = Hulp.Veld<DateTime>(balk, "m2") - Hulp.Veld<DateTime>(balk, "m1");
                Hulp.Roep(show.sheetPreview, "OnClick", EventArgs.Empty);
                gesloten = !show.Visible;
            });
            // The callback runs while the show window is open, so everything it records is ready
            // when the click returns.
            Hulp.Klik(editor, "startLichtkrantToolStripMenuItem");
            Assert.Equal("VWO", getoond.Naam);
            Assert.Equal(TimeSpan.FromMilliseconds(7000), duur);
            Assert.True(gesloten);

            // Closed another way, the show's timers stop too.
            FullscreenForm anders = null;
            Hulp.Beantwoord(f => { anders = (FullscreenForm)f; f.Close(); });
            Hulp.Klik(editor, "startLichtkrantToolStripMenuItem");
            // Change on a disposed System.Threading.Timer throws ObjectDisposedException, so the
            // throw shows the timer was disposed when the window closed.
            Assert.Throws<ObjectDisposedException>(() => anders.timer.Change(1, 1));
        }

        [Fact]
        public void DisplayTimeIsPerRowButNeverBelowTheMinimum()
        {
            Sheet s = new Sheet("A", "A", DateTime.Today);
            // No rows: 0 × 1000 = 0 is below 3000, so the minimum applies.
            Assert.Equal(3000, s.getWeergaveDuur(3000, 1000));
            for (int i = 0; i < 5; i++) s.MijnRegels.Add(new RoosterWijziging("", "", "", "", ""));
            // Five rows: 5 × 1000 = 5000, above the 3000 minimum.
            Assert.Equal(5000, s.getWeergaveDuur(3000, 1000));
            // Now the minimum of 6000 is higher than the 5000 from the rows, so it wins.
            Assert.Equal(6000, s.getWeergaveDuur(6000, 1000));
        }

        [Fact]
        public void AScreenInPresentationModeShowsOnlyItsOwnSheets()
        {
            string pad = Presentatie();
            string inhoud = File.ReadAllText(pad);
            // Presentation mode, the file path and the screen name Hal make the editor open a wait
            // window and then the show on its own, with no menu click.
            File.WriteAllText("provisie.EIG", "PRESENTATIEMODUS\tAAN\r\nPRESENTATIELOCATIE\t" + pad + "\r\nNAAM MONITOR\tHal\r\n");
            List<string> getoond = null;
            Exception fout = null;
            bool gebleven = false;
            // The first answer handles the wait window, the second the show that follows.
            Hulp.Beantwoord(wachten =>
            {
                // A file that is still being written is read again later.
                File.WriteAllText(pad, inhoud.Substring(0, 100));
                // An exception is caught and kept in fout, so Assert.Null(fout) can report it
                // after the windows have closed.
                try { Hulp.Roep(wachten, "ZoekNaarPresentatieBestand", null, EventArgs.Empty); }
                catch (Exception e) { fout = e; }
                File.WriteAllText(pad, inhoud);
            }, f =>
            {
                FullscreenForm show = (FullscreenForm)f;
                Presentation p = Hulp.Veld<Presentation>(show, "presentation");
                getoond = Namen(p);
                // The show is not replaced by a file that is being written,
                File.WriteAllText(pad, inhoud.Substring(0, 100));
                // The timestamp is moved a minute ahead so the update check sees a newer file than
                // the one loaded.
                File.SetLastWriteTime(pad, DateTime.Now.AddMinutes(1));
                try { show.ZoekNaarUpdate(null); }
                catch (Exception e) { fout = e; }
                // nor by a file without a sheet for this screen.
                File.WriteAllText(pad, "<PRESENTATION><SLIDEINFORMATION><SLIDE><NAAM>Docenten</NAAM><HEADER>Docenten</HEADER></SLIDE></SLIDEINFORMATION></PRESENTATION>");
                // Two minutes ahead keeps this version newer than the truncated one just before
                // it.
                File.SetLastWriteTime(pad, DateTime.Now.AddMinutes(2));
                // Advancing after the rejected update checks that the old sheet list still works.
                try { show.ZoekNaarUpdate(null); show.VerhoogIndexVanSheets(); }
                catch (Exception e) { fout = e; }
                // Reference equality shows that the loaded presentation object was not replaced.
                gebleven = p == Hulp.Veld<Presentation>(show, "presentation");
                show.CloseVoorstellingDoorEropTeKlikken(show, EventArgs.Empty);
            });
            // The callbacks run when the editor is created, so they have finished before the
            // assertions.
            using (MainApplicationForm editor = Hulp.Editor())
            {
                // Hal's keywords HAVO and doc select HAVO and the teacher sheet, in file order.
                Assert.Equal(new[] { "HAVO", "Docenten" }, getoond);
            }
            Assert.Null(fout);
            Assert.True(gebleven);

            // Closed with its close button, the wait window stops searching.
            File.Delete(pad);
            Form wacht = null;
            Hulp.Beantwoord(f => { wacht = f; f.Close(); });
            using (MainApplicationForm editor = Hulp.Editor())
            {
                // This is a System.Windows.Forms.Timer, so Enabled false means it has stopped.
                Assert.False(Hulp.Veld<Timer>(wacht, "timer").Enabled);
            }
        }

        [Fact]
        public void TheMonitorFilterTakesTheScreensKeywordsOrAllButTheTeacherSheet()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Presentatie());
            Eigenschappen e = Hulp.Eigenschappen();
            e.setMonitorNaam("Hal");
            // Hal's keywords pick HAVO and, through doc, the Docenten sheet.
            Assert.Equal(new[] { "HAVO", "Docenten" }, Namen(new Presentation(doc, e, false)));
            e.setMonitorNaam("Lokaal");
            Assert.Equal(new[] { "VWO" }, Namen(new Presentation(doc, e, false)));
            // A name with no row in the distribution gets every sheet except Docenten.
            e.setMonitorNaam("Onbekend");
            Assert.Equal(new[] { "HAVO", "VWO" }, Namen(new Presentation(doc, e, false)));
            // With true as the last argument no filter is applied, and all three sheets come back
            // in file order.
            Assert.Equal(new[] { "HAVO", "VWO", "Docenten" }, Namen(new Presentation(doc, e, true)));
        }

        [Fact]
        public void HtmlIsWrittenWithOrWithoutAFilterBesideItsStylesheet()
        {
            // #REGEL# separates screens, and | separates a screen's name from its keywords; Lokaal
            // gets vwo and DOC.
            MainApplicationForm editor = EditorMetPresentatie("IP VERDELING\tHal|HAVO#REGEL#Lokaal|vwo|DOC\r\n");
            Directory.CreateDirectory("web");
            string pagina = Path.Combine(map, "web", "lokaal.html");
            List<string> gezien = Hulp.Beantwoord(f =>
            {
                // Choosing the Lokaal option applies that screen's keywords to the page.
                foreach (Control c in Hulp.Alle(f)) if (c.Text == "Lokaal") ((RadioButton)c).Checked = true;
                Hulp.Druk(f, "OK");
            }, Hulp.Kies(pagina));
            Hulp.Klik(editor, "schrijfNaarHTML");
            Assert.Equal("Kies een filter", gezien[0]);
            string html = File.ReadAllText(pagina);
            // Keywords match as on a screen: case is ignored and DOC stands for Docenten.
            Assert.Contains("<div class=\"header\">VWO</div>", html);
            Assert.Contains("<div class=\"header\">Docenten</div>", html);
            Assert.DoesNotContain("HAVO", html);
            // A stylesheet is written into the page's folder when there is none yet.
            Assert.Contains(".sheet {", File.ReadAllText(Path.Combine(map, "web", "stylesheet.css")));

            // Replacing the stylesheet with "eigen" and finding it unchanged after the next export
            // shows that an existing file is kept.
            File.WriteAllText(Path.Combine(map, "web", "stylesheet.css"), "eigen");
            pagina = Path.Combine(map, "web", "alles.html");
            // OK with no option chosen exports every sheet, unfiltered.
            Hulp.Beantwoord(f => Hulp.Druk(f, "OK"), Hulp.Kies(pagina));
            Hulp.Klik(editor, "schrijfNaarHTML");
            html = File.ReadAllText(pagina);
            Assert.Contains("<div class=\"header\">HAVO</div>", html);
            Assert.Contains("<div class=\"header\">Docenten</div>", html);
            Assert.Equal("eigen", File.ReadAllText(Path.Combine(map, "web", "stylesheet.css")));

            // Annuleren writes nothing.
            File.Delete(pagina);
            // Cancelling the filter dialog stops the export, so no save dialog follows and one
            // answer is enough.
            Hulp.Beantwoord(f => Hulp.Druk(f, "Annuleren"));
            Hulp.Klik(editor, "schrijfNaarHTML");
            Assert.False(File.Exists(pagina));
        }

        [Fact]
        public void SettingsDialogStoresOnOkAndLaysThePreviewOutAgain()
        {
            // The second column width, "breed", is not a number.
            MainApplicationForm editor = EditorMetPresentatie("KOLOMBREEDTES\t20|breed\r\n");
            decimal breedte = 0;
            Hulp.Beantwoord(f =>
            {
                // A width that is not a number shows as 10.
                breedte = Hulp.Veld<NumericUpDown[]>(f, "kolomBreedtes")[1].Value;
                Hulp.Veld<NumericUpDown>(f, "margeLinks").Value = 75;
                Hulp.Veld<TextBox>(f, "monitorNaam").Text = "Hal";
                Hulp.Veld<CheckBox>(f, "presentatieModus").Checked = true;
                // 1024 lies inside the 800–1920 range, so the preview takes that width unchanged.
                Hulp.Veld<NumericUpDown>(f, "ontwerpBreedte").Value = 1024;
                Hulp.Druk(f, "OK");
            });
            Hulp.Klik(editor, "eigenschappenToolStripMenuItem");
            Eigenschappen opgeslagen = Hulp.Eigenschappen();
            Assert.Equal(10, breedte);
            Assert.Equal("75", opgeslagen.getMargeLinks());
            Assert.Equal("Hal", opgeslagen.getMonitorNaam());
            Assert.True(opgeslagen.getPresentatieModus());
            // The open presentation takes the new margin at once, not only the stored file.
            Assert.Equal(75, Hulp.Universum(editor).Presentatie.PresentatieEigenschappen.Linkermarge);
            Assert.Equal(1024, Hulp.Veld<SheetPreview>(editor, "sheetPreview").Width);

            // This snapshot is compared after Annuleren to show that nothing was written.
            string inhoud = File.ReadAllText("provisie.EIG");
            Hulp.Beantwoord(f =>
            {
                Hulp.Veld<NumericUpDown>(f, "margeLinks").Value = 5;
                Hulp.Druk(f, "Annuleren");
            });
            Hulp.Klik(editor, "eigenschappenToolStripMenuItem");
            Assert.Equal(inhoud, File.ReadAllText("provisie.EIG"));
            // The settings in memory also keep 75.
            Assert.Equal("75", Hulp.Universum(editor).Eigenschappen.getMargeLinks());

            // Settings that cannot be written give a message, and the editor goes on.
            File.Delete("provisie.EIG");
            // A folder with the settings file's name makes writing it fail.
            Directory.CreateDirectory("provisie.EIG");
            // The first answer confirms the settings, the second closes the error message, whose
            // caption is gezien[1].
            List<string> gezien = Hulp.Beantwoord(f => Hulp.Druk(f, "OK"), f => Hulp.Druk(f, "OK"));
            Hulp.Klik(editor, "eigenschappenToolStripMenuItem");
            Assert.Equal("Foutmelding", gezien[1]);
        }

        [Fact]
        public void DesignWidthAndHeightAreClamped()
        {
            Eigenschappen e = Hulp.Eigenschappen();
            e.setOntwerpBreedte("640");
            // 640 is below the 800 minimum, 2560 above the 1920 maximum, and text that is not a
            // number also gives 800.
            Assert.Equal("800", e.getOntwerpBreedte());
            e.setOntwerpBreedte("2560");
            Assert.Equal("1920", e.getOntwerpBreedte());
            e.setOntwerpBreedte("breed");
            Assert.Equal("800", e.getOntwerpBreedte());
            e.setOntwerpHoogte("1200");
            // Heights are held between 600 and 1080.
            Assert.Equal("1080", e.getOntwerpHoogte());
            e.setOntwerpHoogte("500");
            Assert.Equal("600", e.getOntwerpHoogte());
        }

        [Fact]
        public void OverShowsTheProgramAndItsVersion()
        {
            MainApplicationForm editor = Hulp.Editor();
            string tekst = null;
            List<string> gezien = Hulp.Beantwoord(f =>
            {
                // tekst is overwritten on each pass, so the last label found is the one checked.
                foreach (Control c in Hulp.Alle(f)) if (c is Label) tekst = c.Text;
                Hulp.Druk(f, "OK");
            });
            Hulp.Klik(editor, "overToolStripMenuItem");
            Assert.Equal(new[] { "Over WindowsApplication1" }, gezien);
            Assert.Equal("WindowsApplication1\nVersie 1.0.0", tekst);
        }
    }
}
