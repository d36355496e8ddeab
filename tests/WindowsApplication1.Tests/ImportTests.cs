/*
 * Runs the change import on export texts written to the working folder and checks the sheets it
 * builds. The tests cover which keyword gets which changes, how columns are worded, how teacher
 * sheets sort and how long lists split across numbered sheets. Importeer calls the form's private
 * import method directly, skipping the file dialog, with dialog answers queued beforehand through
 * Hulp.Beantwoord. The titles of the answered dialogs land in the static gezien. Most tests store
 * a distribution in the settings first through EditorMetVerdeling; others start from an empty
 * folder so the distribution comes from the export or the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class ImportTests
    {
        const string Wijzigingen =
            "1\t4H1,EN,3,ABC,101\t4H1,EN,3,XYZ,101\tAndere docent\r\n" +
            "2\t5V1/5V2,WI,2,DEF,204\t\r\n" +
            "3\t\t4H2,NA,5,GHI,12\r\n";
        /// <summary>
        /// The marker line that opens the group block, then one keyword per line with its classes;
        /// DOC lists no classes.
        /// </summary>
        const string Groepen = "########\tGROEPEN\r\nHAVO\t4H1\t4H2\t#allen\r\nVWO\t5V1\t5V2\r\nDOC\r\n";

        /// <summary>
        /// Static so the helpers can reach them; each test sets them again, and tests never run in
        /// parallel.
        /// </summary>
        static MainApplicationForm editor;
        static List<string> gezien;

        // Writes the export and imports it as Bestand > Importeer Wijzigingen does after the file dialog.
        static List<Sheet> Importeer(string inhoud, params Action<Form>[] antwoorden)
        {
            File.WriteAllText("export.txt", inhoud);
            gezien = Hulp.Beantwoord(antwoorden);
            // The file name goes where the event sender would be.
            Hulp.Roep(editor, "importeerProvisieExportBestand", "export.txt", EventArgs.Empty);
            Presentation p = Hulp.Universum(editor).Presentatie;
            // Null when the import made no presentation.
            return p == null ? null : p.Sheets;
        }

        // Starts the editor with a stored distribution and the question switched off.
        static void EditorMetVerdeling(string verdeling)
        {
            Hulp.NieuweMap();
            // The distribution sits on one tab-separated settings line; its entries are separated
            // by #REGEL# and their fields by |.
            File.WriteAllText("provisie.EIG", "WIJZIGINGENVRAAG\tJa\r\nWIJZIGINGSVERDELING\t" + verdeling + "\r\n");
            editor = Hulp.Editor();
        }

        static void Ok(Form f) { Hulp.Druk(f, "OK"); }

        static string Regel(RoosterWijziging r)
        {
            return string.Join("|", r.Groep.Content, r.Vak.Content, r.Uur.Content, r.Docent.Content, r.Lokaal.Content);
        }

        // An export with bare "\n" line ends reads the same.
        [Theory]
        [InlineData("\r\n")]
        [InlineData("\n")]
        public void ImportTakesTheDistributionFromTheFileAndMakesASheetPerKeyword(string regeleinde)
        {
            Hulp.NieuweMap();
            editor = Hulp.Editor();
            // Three dialogs in order: Yes to the distribution found in the file, then OK on the
            // distribution dialog and on the date dialog.
            List<Sheet> sheets = Importeer((Wijzigingen + Groepen).Replace("\r\n", regeleinde), f => f.DialogResult = DialogResult.Yes, Ok, Ok);

            Assert.Equal(new[] { "Nieuwe Wijzigingsverdeling", "Wijzigingsverdeling", "Datum van de wijzigingen" }, gezien);
            Assert.Equal(new[] { "HAVO", "VWO", "Docenten" }, sheets.ConvertAll(s => s.Header));
            Assert.Equal(new[] { "4H1|EN|3|ABC » XYZ|101", "4H2|NA|5|GHI|12 nieuw" }, sheets[0].MijnRegels.ConvertAll(Regel));
            Assert.Equal("Andere docent", sheets[0].MijnRegels[0].MijnCommentaar.Content);
            // The group "5V1/5V2" appears as "5V1 5V2", and the old-only line gets "vervallen"
            // after its room.
            Assert.Equal(new[] { "5V1 5V2|WI|2|DEF|204 vervallen" }, sheets[1].MijnRegels.ConvertAll(Regel));
            // The teacher sheet takes every change, sorted by teacher.
            Assert.Equal(new[] { "DEF", "GHI", "ABC » XYZ" }, sheets[2].MijnRegels.ConvertAll(r => r.Docent.Content));
            Assert.All(sheets, s => Assert.Equal(DateTime.Today, s.GemaaktOp));
            // Answering Yes also stored the file's distribution in the settings file.
            Assert.Contains("HAVO|4H1,4H2|", Hulp.Eigenschappen().getWijzigingVerdeling());
            Assert.Equal(3, Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").Controls.Count);
            Assert.Same(sheets[0], Hulp.Veld<SheetPreview>(editor, "sheetPreview").SheetToPreview);
        }

        [Fact]
        public void TheFilesDistributionServesOnlyThatImportWhenTheDialogIsCancelled()
        {
            Hulp.NieuweMap();
            File.WriteAllText("provisie.EIG", "WIJZIGINGSVERDELING\tVWO|5V1|True|True|False|False\r\n");
            editor = Hulp.Editor();
            // Yes to the file's distribution, but Annuleren in the distribution dialog.
            List<Sheet> sheets = Importeer(Wijzigingen + Groepen, f => f.DialogResult = DialogResult.Yes, f => Hulp.Druk(f, "Annuleren"), Ok);
            Assert.Equal(new[] { "HAVO", "VWO", "Docenten" }, sheets.ConvertAll(s => s.Header));
            // The import still used the file's three keywords, while the universe keeps the
            // VWO-only distribution from the settings.
            Assert.Equal(new[] { "VWO" }, Hulp.Universum(editor).WijzigingsVerdeling.Sleutelwoord);
        }

        [Fact]
        public void TheTeacherSheetSortsWholeHoursAsNumbers()
        {
            EditorMetVerdeling("DOC|4H1|True|True|False|False");
            List<Sheet> sheets = Importeer("1\t4H1,EN,10,ABC,101\t\r\n2\t4H1,EN,2,ABC,101\t\r\n3\t4H1,EN,9,ABC,101\t\r\n" + Groepen, Ok);
            // Hours compare as numbers, so 10 comes after 9 rather than before 2.
            Assert.Equal(new[] { "2", "9", "10" }, sheets[0].MijnRegels.ConvertAll(r => r.Uur.Content));
            // A moved lesson sorts by the hour it starts with, whatever the file's order.
            EditorMetVerdeling("DOC|4H1|True|True|False|False");
            sheets = Importeer("1\t4H1,EN,3,KLM,101\t4H1,EN,1,KLM,101\t\r\n2\t4H1,EN,9,KLM,101\t\r\n3\t4H1,EN,10,KLM,101\t\r\n" + Groepen, Ok);
            Assert.Equal(new[] { "3 » 1", "9", "10" }, sheets[0].MijnRegels.ConvertAll(r => r.Uur.Content));
        }

        [Fact]
        public void DistributionDialogStoresAFilledDistributionAndRefusesAnEmptyOne()
        {
            Hulp.NieuweMap();
            editor = Hulp.Editor();
            Hulp.Beantwoord(f =>
            {
                DataGridView grid = Hulp.Veld<DataGridView>(f, "dataGridView1");
                // Cells are keyword, classes, then the four flags in the order the assertions
                // below read them; "4H1, 4H2" must come back as two trimmed classes.
                grid.Rows.Add("HAVO", "4H1, 4H2", true, false, true, false);
                grid.Rows.Add("DOC", "", false, true, false, true);
                Hulp.Druk(f, "OK");
            });
            Hulp.Klik(editor, "sheetverdelerToolStripMenuItem");

            // Reads back what the dialog stored, so this checks the round trip through the
            // settings file.
            WijzigingsVerdeelMatrix terug = new WijzigingsVerdeelMatrix(Hulp.Eigenschappen().getWijzigingVerdeling());
            Assert.Equal(new[] { "HAVO", "DOC" }, terug.Sleutelwoord);
            Assert.Equal(new[] { "4H1", "4H2" }, terug.Stamklassen[0]);
            Assert.Empty(terug.Stamklassen[1]);
            Assert.Equal(new[] { true, false }, terug.VervangLessenTonen);
            Assert.Equal(new[] { false, true }, terug.VervallenLessenTonen);
            Assert.Equal(new[] { true, false }, terug.AfdelingenVerwijderen);
            Assert.Equal(new[] { false, true }, terug.LegeSheetToestaan);

            // These contents are the reference for the refused edit and the cancelled one.
            string opgeslagen = File.ReadAllText("provisie.EIG");
            List<string> gezien = Hulp.Beantwoord(f =>
            {
                DataGridView grid = Hulp.Veld<DataGridView>(f, "dataGridView1");
                // Emptying HAVO's classes brings up a warning as the second dialog, answered OK,
                // and the settings file stays unchanged.
                grid.Rows[0].Cells[1].Value = "";
                Hulp.Druk(f, "OK");
            }, f => f.DialogResult = DialogResult.OK);
            Hulp.Klik(editor, "sheetverdelerToolStripMenuItem");
            Assert.Equal("Waarschuwing", gezien[1]);
            Assert.Equal(opgeslagen, File.ReadAllText("provisie.EIG"));

            Hulp.Beantwoord(f => Hulp.Druk(f, "Annuleren"));
            Hulp.Klik(editor, "sheetverdelerToolStripMenuItem");
            Assert.Equal(opgeslagen, File.ReadAllText("provisie.EIG"));
        }

        [Fact]
        public void ColumnTextsShowTheSeparatorAndNewOrCancelledRooms()
        {
            Hulp.NieuweMap();
            Eigenschappen e = Hulp.Eigenschappen();
            // A custom separator replaces the default one between old and new values.
            e.setSeparator("->");
            WijzigingUitImport w = new WijzigingUitImport(e);
            w.Docenten_o.Add("ABC");
            w.Docenten_n.Add("XYZ");
            w.Uren_o.Add("3");
            // Equal old and new hours are shown once, without a separator.
            w.Uren_n.Add("3");
            // Only a new room gives "nieuw"; further down, only an old room gives "vervallen".
            w.Lokalen_n.Add("12");
            w.Groepen_o.Add("4H1");
            Assert.Equal("ABC -> XYZ", w.getEenKolom("docent"));
            Assert.Equal("3", w.getEenKolom("uur"));
            Assert.Equal("12 nieuw", w.getEenKolom("lokaal"));
            Assert.Equal("4H1", w.getEenKolom("groep"));
            w.Lokalen_n.Clear();
            w.Lokalen_o.Add("204");
            Assert.Equal("204 vervallen", w.getEenKolom("lokaal"));
        }

        [Fact]
        public void FlagsDecideWhichChangesAKeywordTakes()
        {
            // A fourth change whose group carries an "H." prefix, to check whether the prefix is
            // stripped.
            string wijzigingen = Wijzigingen + "4\tH.4H2,DU,1,KLM,7\tH.4H2,DU,1,KLM,8\r\n";
            // Replacement-only and cancelled lessons left out, prefixes stripped.
            EditorMetVerdeling("HAVO|4H1,4H2,H.4H2|False|True|True|False#REGEL#VWO|5V1|True|False|False|False");
            List<Sheet> sheets = Importeer(wijzigingen + Groepen, Ok);
            Assert.Equal(new[] { "4H2|NA|5|GHI|12 nieuw", "4H2|DU|1|KLM|7 » 8" }, sheets[0].MijnRegels.ConvertAll(Regel));
            // VWO gets no rows and a "Geen wijzigingen" remark instead.
            Assert.Empty(sheets[1].MijnRegels);
            Assert.Equal(new[] { "Geen wijzigingen" }, sheets[1].Opmerkingen);

            // With the flags the other way round; an empty keyword then gives no sheet.
            EditorMetVerdeling("HAVO|4H1,4H2,H.4H2|True|False|False|False#REGEL#VWO|5V1|True|False|False|True");
            sheets = Importeer(wijzigingen + Groepen, Ok);
            Assert.Equal(new[] { "4H1|EN|3|ABC » XYZ|101", "4H2|NA|5|GHI|12 nieuw", "H.4H2|DU|1|KLM|7 » 8" }, sheets[0].MijnRegels.ConvertAll(Regel));
            Assert.Single(sheets);
        }

        [Fact]
        public void ManyChangesAreSpreadOverNumberedSheets()
        {
            EditorMetVerdeling("HAVO|4H1|True|True|False|False");
            string wijzigingen = "";
            for (int i = 0; i < 60; i++)
            {
                // Sixty changes for 4H1, each with its own hour and a new teacher.
                wijzigingen += i + "\t4H1,EN," + i + ",ABC,101\t4H1,EN," + i + ",XYZ,101\r\n";
            }
            List<Sheet> sheets = Importeer(wijzigingen + Groepen, Ok);
            Assert.True(sheets.Count > 1);
            int regels = 0;
            for (int i = 0; i < sheets.Count; i++)
            {
                // With three sheets the headers read "HAVO (1 / 3)" up to "HAVO (3 / 3)", while
                // Naam stays the plain keyword; no sheet is empty and all 60 rows are spread among
                // them.
                Assert.Equal(string.Format("HAVO ({0} / {1})", i + 1, sheets.Count), sheets[i].Header);
                Assert.Equal("HAVO", sheets[i].Naam);
                Assert.NotEmpty(sheets[i].MijnRegels);
                regels += sheets[i].MijnRegels.Count;
            }
            Assert.Equal(60, regels);
        }

        [Fact]
        public void AFileWithoutTheMarkerIsRefused()
        {
            EditorMetVerdeling("HAVO|4H1|True|True|False|False");
            // Without the group marker the only dialog is a message that no presentation was made,
            // and Presentatie stays null.
            Assert.Null(Importeer(Wijzigingen, f => f.DialogResult = DialogResult.OK));
            Assert.Equal(new[] { "Geen presentatie gemaakt" }, gezien);
        }
    }
}
