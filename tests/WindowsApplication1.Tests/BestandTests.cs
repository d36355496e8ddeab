/*
 * End-to-end tests of the editor's file handling: opening, saving, questions on close, importing
 * remarks and a background, compressing sheets and storing the monitor distribution. Each test
 * writes a settings file, starts a fresh editor and builds presentation XML with the Regel, Slide
 * and Bestand builders. It then drives menu items by name. Answers for the dialogs that a click
 * will open are registered with Hulp.Beantwoord before that click. Results are checked on the
 * editor's presentation, its title bar and the files written to disk.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class BestandTests
    {
        /// <summary>
        /// Set by Start, which every test calls before using it.
        /// </summary>
        MainApplicationForm editor;
        string map;

        public BestandTests()
        {
            // Each test instance gets its own folder; relative writes such as "kapot.xml" are
            // later looked up under map, so the tests expect it to be the current directory.
            map = Hulp.NieuweMap();
        }

        static string Regel(string g, string opmerking = null)
        {
            // Every row has the same subject, hour, teacher and room; only the group and the
            // optional remark differ, and Tekst reads back exactly those two.
            return "<REGEL><GROEP>" + g + "</GROEP><VAK>EN</VAK><UUR>3</UUR><DOCENT>ABC</DOCENT><LOKAAL>101</LOKAAL>" +
                (opmerking == null ? "" : "<OPMERKING>" + opmerking + "</OPMERKING>") + "</REGEL>";
        }

        static string Slide(string naam, string header, string regels, string opmerkingen = "", string datum = "13-12-2026 08:30:00")
        {
            // An empty rows string leaves out ROOSTERWIJZIGINGEN entirely. Dates are
            // day-month-year, so "1-2-2027 00:00:00" reads back as 1 February 2027.
            return "<SLIDE><NAAM>" + naam + "</NAAM><HEADER>" + header + "</HEADER>" +
                (regels == "" ? "" : "<ROOSTERWIJZIGINGEN>" + regels + "</ROOSTERWIJZIGINGEN>") +
                (opmerkingen == "" ? "" : "<OPMERKINGEN><OPMERKING>" + opmerkingen + "</OPMERKING></OPMERKINGEN>") +
                "<SLIDEDATUM>" + datum + "</SLIDEDATUM></SLIDE>";
        }

        static string Bestand(string naam, params string[] slides)
        {
            // Written to the current directory, which the tests treat as map.
            string pad = Path.Combine(Environment.CurrentDirectory, naam);
            File.WriteAllText(pad, "<PRESENTATION><SLIDEINFORMATION>" + string.Join("", slides) + "</SLIDEINFORMATION></PRESENTATION>");
            return pad;
        }

        void Start(string instellingen = "")
        {
            // The settings file is overwritten before the editor is created, so each test starts
            // from only the tab-separated lines it passes.
            File.WriteAllText("provisie.EIG", instellingen);
            editor = Hulp.Editor();
        }

        void Open(string pad)
        {
            // The file choice must be registered before the click that opens the dialog.
            Hulp.Beantwoord(Hulp.Kies(pad));
            Hulp.Klik(editor, "openenToolStripMenuItem");
        }

        List<Sheet> Sheets { get { return Hulp.Universum(editor).Presentatie.Sheets; } }

        static string Tekst(RoosterWijziging r)
        {
            // Gives "group:remark", or just the group when there is no remark, e.g. "4H1:Andere
            // docent" or "4H2".
            return r.Groep.Content + (r.MijnCommentaar == null ? "" : ":" + r.MijnCommentaar.Content);
        }

        [Fact]
        public void OpenShowsTheSheetsOfAPresentationFile()
        {
            Start();
            string pad = Bestand("rooster.xml", Slide("HAVO", "HAVO", Regel("4H1")), Slide("VWO", "VWO", ""));
            Open(pad);
            Assert.Equal(new[] { "HAVO", "VWO" }, Sheets.ConvertAll(s => s.Header));
            // The control panel holds one control per sheet, and the preview starts on the first
            // sheet.
            Assert.Equal(2, Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").Controls.Count);
            Assert.Same(Sheets[0], Hulp.Veld<SheetPreview>(editor, "sheetPreview").SheetToPreview);
            Assert.EndsWith(" [" + pad + "]", editor.Text);
        }

        [Fact]
        public void SaveAsAndSaveWriteAFileThatOpensAgainTheSame()
        {
            // Margins and font colour come from the settings file so the test can check that they
            // are saved into the presentation and read back from it.
            Start("LINKERMARGE SLIDES\t45\r\nRECHTERMARGE SLIDES\t55\r\nFONTKLEUR SLIDES\tRed\r\n");
            Open(Bestand("bron.xml", Slide("HAVO", "HAVO (1 / 2)", Regel("4H1", "Andere docent") + Regel("4H2")), Slide("VWO", "VWO", "", "Geen wijzigingen", "1-2-2027 00:00:00")));
            Hulp.Universum(editor).Presentatie.setDirty();
            string uit = Path.Combine(map, "uit.xml");
            Hulp.Beantwoord(Hulp.Kies(uit));
            Hulp.Klik(editor, "opslaanAlsToolsStripMenuItem");
            Assert.EndsWith(" [" + uit + "]", editor.Text);

            XmlDocument doc = new XmlDocument();
            doc.Load(uit);
            // A separate Presentation is read from the saved file, so the checks test the file
            // itself rather than the editor's state.
            Presentation terug = new Presentation(doc, Hulp.Eigenschappen(), true);
            Assert.Equal(new[] { "HAVO (1 / 2)", "VWO" }, terug.Sheets.ConvertAll(s => s.Header));
            Assert.Equal(new[] { "HAVO", "VWO" }, terug.Sheets.ConvertAll(s => s.Naam));
            Assert.Equal(new[] { "4H1:Andere docent", "4H2" }, terug.Sheets[0].MijnRegels.ConvertAll(Tekst));
            Assert.Equal(new[] { "Geen wijzigingen" }, terug.Sheets[1].Opmerkingen);
            // The time of day survives the round trip, and a date with 00:00:00 reads back as
            // midnight.
            Assert.Equal(new DateTime(2026, 12, 13, 8, 30, 0), terug.Sheets[0].GemaaktOp);
            Assert.Equal(new DateTime(2027, 2, 1), terug.Sheets[1].GemaaktOp);
            Assert.Equal(45, terug.PresentatieEigenschappen.Linkermarge);
            Assert.Equal(55, terug.PresentatieEigenschappen.Rechtermarge);
            Assert.Equal(Color.Red.ToArgb(), ((SolidBrush)terug.PresentatieEigenschappen.Font_brush).Color.ToArgb());

            // A cancelled Save As keeps the file.
            Hulp.Beantwoord(f => Hulp.Druk(f, "Cancel"));
            // The answer presses Cancel in the file dialog, so Locatie must still be the earlier
            // uit path.
            Hulp.Klik(editor, "opslaanAlsToolsStripMenuItem");
            Assert.Equal(uit, Hulp.Universum(editor).Presentatie.Locatie);

            // A plain save writes back to the same file without asking.
            Hulp.Klik(editor, "newSlideToolStripButton");
            // Adding a sheet marks the presentation as changed, shown by the trailing asterisk;
            // the plain save removes it and writes three sheets.
            Assert.EndsWith("*", editor.Text);
            Hulp.Klik(editor, "opslaanToolStripMenuItem");
            Assert.EndsWith(" [" + uit + "]", editor.Text);
            doc.Load(uit);
            Assert.Equal(3, new Presentation(doc, Hulp.Eigenschappen(), true).Sheets.Count);
        }

        static IEnumerable<XmlNode> Nodes(XmlDocument doc, string xpath)
        {
            // Turns the non-generic XmlNodeList into an enumerable that a List constructor can
            // take.
            foreach (XmlNode n in doc.SelectNodes(xpath)) yield return n;
        }

        [Fact]
        public void ClosingWithChangesAsksAndAnnulerenKeepsThemOpen()
        {
            Start();
            Open(Bestand("rooster.xml", Slide("HAVO", "HAVO", "")));
            Hulp.Klik(editor, "newSlideToolStripButton");

            // Cancel on the save question keeps both sheets; gezien holds one string for each
            // answered dialog, here the single question.
            List<string> gezien = Hulp.Beantwoord(f => f.DialogResult = DialogResult.Cancel);
            Hulp.Klik(editor, "sluitenToolStripMenuItem");
            Assert.Equal(new[] { "Opslaan" }, gezien);
            Assert.Equal(2, Sheets.Count);

            // Nieuw and opening another presentation ask too.
            Hulp.Beantwoord(f => f.DialogResult = DialogResult.Cancel);
            Hulp.Klik(editor, "nieuwToolStripMenuItem");
            Hulp.Beantwoord(Hulp.Kies(Bestand("ander.xml", Slide("VWO", "VWO", ""))), f => f.DialogResult = DialogResult.Cancel);
            Hulp.Klik(editor, "openenToolStripMenuItem");
            Assert.Equal(2, Sheets.Count);

            Hulp.Beantwoord(f => f.DialogResult = DialogResult.Cancel);
            // A user close is raised by hand through MyFormClosing; Cancel on the question must
            // set the event's Cancel flag.
            FormClosingEventArgs sluiten = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Hulp.Roep(editor, "MyFormClosing", editor, sluiten);
            Assert.True(sluiten.Cancel);

            // No discards the changes: the presentation is dropped and the close item is disabled.
            Hulp.Beantwoord(f => f.DialogResult = DialogResult.No);
            Hulp.Klik(editor, "sluitenToolStripMenuItem");
            Assert.Null(Hulp.Universum(editor).Presentatie);
            Assert.False(Hulp.Veld<ToolStripItem>(editor, "sluitenToolStripMenuItem").Enabled);

            // Nothing changed: no question.
            sluiten = new FormClosingEventArgs(CloseReason.UserClosing, false);
            Hulp.Roep(editor, "MyFormClosing", editor, sluiten);
            Assert.False(sluiten.Cancel);
        }

        [Fact]
        public void JaThenCancelInTheSaveDialogKeepsThePresentationOpen()
        {
            Start();
            Hulp.Klik(editor, "newSlideToolStripButton");
            // Yes to the save question, then Cancel in the file dialog of a presentation that was
            // never saved: closing must stop, so the sheet and the asterisk stay.
            Hulp.Beantwoord(f => f.DialogResult = DialogResult.Yes, f => Hulp.Druk(f, "Cancel"));
            Hulp.Klik(editor, "sluitenToolStripMenuItem");
            Assert.Single(Sheets);
            Assert.EndsWith(" *", editor.Text);
        }

        [Fact]
        public void RemarksGoOntoSheetsWithTheSameHeaderAndTheirMatchingRows()
        {
            Start();
            Open(Bestand("rooster.xml", Slide("HAVO", "HAVO", Regel("4H1") + Regel("4H2", "oud")), Slide("VWO", "VWO", "")));
            // The remark file's sheets match on header. Its HAVO rows match on group, the Onbekend
            // sheet matches nothing, and Mededeling is new.
            string bron = Bestand("opmerkingen.xml",
                Slide("HAVO", "HAVO", Regel("4H2", "Practicum") + Regel("4H9", "niet gevonden"), "Toetsweek"),
                Slide("X", "Onbekend", Regel("4H1", "overgeslagen")),
                Slide("Mededeling", "Mededeling", "", "Kerstviering"));
            // A file that is not XML gives a message and changes nothing.
            File.WriteAllText("kapot.xml", "geen xml");
            // The first answer picks the broken file and the second presses OK on the message,
            // which is gezien[1].
            List<string> gezien = Hulp.Beantwoord(Hulp.Kies(Path.Combine(map, "kapot.xml")), f => Hulp.Druk(f, "OK"));
            Hulp.Klik(editor, "opmerkingenImporteren");
            Assert.Equal("Probleem bij inlezen", gezien[1]);
            Hulp.Beantwoord(Hulp.Kies(bron));
            Hulp.Klik(editor, "opmerkingenImporteren");
            Assert.Equal(new[] { "HAVO", "VWO", "Mededeling" }, Sheets.ConvertAll(s => s.Header));
            // 4H1 keeps no remark, 4H2's old remark "oud" is replaced, and the unmatched 4H9 is
            // not added; Mededeling is appended as a new sheet, Onbekend is not.
            Assert.Equal(new[] { "4H1", "4H2:Practicum" }, Sheets[0].MijnRegels.ConvertAll(Tekst));
            Assert.Equal(new[] { "Toetsweek" }, Sheets[0].Opmerkingen);
            Assert.Equal(new[] { "Kerstviering" }, Sheets[2].Opmerkingen);
            Assert.EndsWith(" *", editor.Text);
        }

        [Fact]
        public void ImportedBackgroundIsDrawnAndCopiedBesideTheSavedFile()
        {
            // The background is copied next to the program, so the test checks that it does not
            // exist beforehand and deletes it in finally.
            string achtergrond = Application.StartupPath + "/achtergrond.png";
            Assert.False(File.Exists(achtergrond));
            try
            {
                using (Bitmap bmp = new Bitmap(40, 40))
                {
                    using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.Blue);
                    bmp.Save("blauw.png", System.Drawing.Imaging.ImageFormat.Png);
                }
                Start();
                Open(Bestand("rooster.xml", Slide("HAVO", "HAVO", "")));
                Hulp.Beantwoord(Hulp.Kies(Path.Combine(map, "blauw.png")));
                Hulp.Klik(editor, "achtergrondImporterenMenuItem");
                Assert.True(File.Exists(achtergrond));

                // The preview paints on its own window, so its background step is drawn on a bitmap here.
                using (Bitmap bmp = new Bitmap(20, 20))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Hulp.Roep(Hulp.Veld<SheetPreview>(editor, "sheetPreview"), "tekenAchtergrond", g);
                    // A blue pixel at (1, 1) shows that the imported blue image was drawn.
                    Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
                }

                Directory.CreateDirectory("uit");
                Hulp.Beantwoord(Hulp.Kies(Path.Combine(map, "uit", "rooster.xml")));
                Hulp.Klik(editor, "opslaanAlsToolsStripMenuItem");
                // Save As also copies the background beside the saved file, into the uit folder.
                Assert.True(File.Exists(Path.Combine(map, "uit", "achtergrond.png")));
            }
            finally
            {
                File.Delete(achtergrond);
            }
        }

        [Fact]
        public void CompressingLaysOutNeighboursWithTheSameKeywordAndDayTogether()
        {
            Start();
            // Slides one and two share the name HAVO and the day 13 December, so they merge.
            // Slides four and five share the name but fall on 13 and 14 December, so they stay
            // apart. VWO separates the two HAVO runs.
            Open(Bestand("rooster.xml",
                Slide("HAVO", "HAVO (1 / 2)", Regel("4H1") + Regel("4H2")),
                Slide("HAVO", "HAVO (2 / 2)", Regel("4H3"), "Tot morgen", "13-12-2026 16:00:00"),
                Slide("VWO", "VWO-afdeling", Regel("5V1")),
                Slide("HAVO", "HAVO", Regel("4H4")),
                Slide("HAVO", "HAVO", Regel("4H5"), "", "14-12-2026 08:30:00")));
            Hulp.Klik(editor, "presentatieComprimeren");
            Assert.Equal(new[] { "HAVO", "VWO", "HAVO", "HAVO" }, Sheets.ConvertAll(s => s.Naam));
            // A merged run is laid out under its name; a sheet that merged with nothing keeps its header.
            Assert.Equal(new[] { "HAVO", "VWO-afdeling", "HAVO", "HAVO" }, Sheets.ConvertAll(s => s.Header));
            Assert.Equal(new[] { "4H1", "4H2", "4H3" }, Sheets[0].MijnRegels.ConvertAll(Tekst));
            // The remark of the second merged sheet moves onto the merged sheet.
            Assert.Equal(new[] { "Tot morgen" }, Sheets[0].Opmerkingen);
            Assert.Equal(new[] { "4H4" }, Sheets[2].MijnRegels.ConvertAll(Tekst));
            // The 14 December sheet keeps its own date.
            Assert.Equal(new DateTime(2026, 12, 14, 8, 30, 0), Sheets[3].GemaaktOp);
            Assert.EndsWith(" *", editor.Text);
        }

        [Fact]
        public void MonitorDistributionIsStoredAndSavedWithThePresentation()
        {
            Start();
            Open(Bestand("rooster.xml", Slide("HAVO", "HAVO", "")));
            Hulp.Beantwoord(f =>
            {
                DataGridView grid = Hulp.Veld<DataGridView>(f, "dataGridView1");
                // "HAVO , DOC" has spaces around the comma; the stored string shows them trimmed
                // and joined with '|'.
                grid.Rows.Add("Hal", "HAVO , DOC");
                grid.Rows.Add("Lokaal", "VWO");
                Hulp.Druk(f, "OK");
            });
            Hulp.Klik(editor, "verdeelLichtkrantOverMonitoren");
            // Expected stored form: rows separated by "#REGEL#", each row a keyword followed by
            // its classes, all separated by '|'.
            Assert.Equal("Hal|HAVO|DOC#REGEL#Lokaal|VWO", Hulp.Eigenschappen().getMonitorVerdeling());

            string uit = Path.Combine(map, "uit.xml");
            Hulp.Beantwoord(Hulp.Kies(uit));
            Hulp.Klik(editor, "opslaanAlsToolsStripMenuItem");
            XmlDocument doc = new XmlDocument();
            doc.Load(uit);
            // The leaf elements under MONITORVERDELING, in document order, give each row's keyword
            // followed by its classes.
            Assert.Equal(new[] { "Hal", "HAVO", "DOC", "Lokaal", "VWO" },
                new List<XmlNode>(Nodes(doc, "//MONITORVERDELING//*[not(*)]")).ConvertAll(n => n.InnerText));
        }
    }
}
