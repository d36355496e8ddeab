/*
 * Drives the sheet editing of the main form through its menu and toolbar items and checks the
 * resulting presentation, preview and thumbnails. Each test builds a fresh editor in its own
 * temporary folder and reaches private fields through the Hulp reflection helpers. Presentations
 * are opened with Nieuw or with the DrieSheets setup. Modal dialogs are answered by registering
 * Hulp.Beantwoord actions before the click that opens them, since the click does not return until
 * the dialog closes. SheetBewerker is also shown on its own, without the main form, to test row
 * insertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class BewerkTests
    {
        MainApplicationForm editor;

        /// <summary>
        /// xUnit constructs this class anew for every test, so each test starts in an empty working
        /// folder with its own editor, whose settings path points into that folder.
        /// </summary>
        public BewerkTests()
        {
            Hulp.NieuweMap();
            editor = Hulp.Editor();
        }

        /// <summary>
        /// Reads through the current presentation each time, so it throws once the presentation is
        /// closed and Presentatie is null; the closing test therefore looks only at Presentatie
        /// itself.
        /// </summary>
        List<Sheet> Sheets { get { return Hulp.Universum(editor).Presentatie.Sheets; } }

        /// <summary>
        /// The sheet the preview control shows, or null when nothing is selected.
        /// </summary>
        Sheet Preview { get { return Hulp.Veld<SheetPreview>(editor, "sheetPreview").SheetToPreview; } }

        /// <summary>
        /// Headers in list order, so a test can compare the whole sheet sequence in one assertion.
        /// </summary>
        List<string> Koppen { get { return Sheets.ConvertAll(s => s.Header); } }

        // Three sheets A, B, C as an open presentation, with B selected.
        void DrieSheets()
        {
            Hulp.Klik(editor, "nieuwToolStripMenuItem");
            // Nieuw leaves one placeholder sheet; clearing it here means the list holds exactly A,
            // B and C.
            Sheets.Clear();
            foreach (string kop in new[] { "A", "B", "C" })
            {
                Sheets.Add(new Sheet(kop, kop, DateTime.Today));
            }
            // The list was changed directly, so the thumbnail panel is rebuilt by hand before any
            // thumbnail can be clicked.
            Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").UpdateDeContainer();
            // Index 1 is B; the click sets active_sheet and the preview as a user click would.
            KlikThumbnail(1);
        }

        void KlikThumbnail(int index)
        {
            // Assumes the panel keeps its thumbnails in sheet order; OnClick is protected, so it
            // is called by reflection instead of simulating a mouse click.
            SheetControl sh = (SheetControl)Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").Controls[index];
            Hulp.Roep(sh, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void NieuwMakesAPresentationWithOnePlaceholderSheet()
        {
            // With no presentation open, Nieuw asks nothing and creates a single sheet with the
            // placeholder header.
            Hulp.Klik(editor, "nieuwToolStripMenuItem");
            Assert.Equal(new[] { "[Nieuwe Opmerking]" }, Koppen);
            Assert.Same(Sheets[0], Preview);
            Assert.Single(Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").Controls);
            Assert.True(Hulp.Veld<ToolStripItem>(editor, "startLichtkrantToolStripMenuItem").Enabled);
        }

        [Fact]
        public void NieuwIsLaidOutWithTheSettings()
        {
            // Tab-separated key and value lines are written to the working folder before a new
            // editor is built, so that editor is made with these settings.
            System.IO.File.WriteAllText("provisie.EIG", "ACHTERGRONDKLEUR SLIDES\tYellow\r\nFONTKLEUR SLIDES\tRed\r\nFONTSIZE HEADER\t50\r\n");
            editor = Hulp.Editor();
            Hulp.Klik(editor, "nieuwToolStripMenuItem");
            PresentatieEigenschappen pe = Hulp.Universum(editor).Presentatie.PresentatieEigenschappen;
            Assert.Equal(50, pe.FontsizeHeader);
            // Colours are compared by ARGB value because Color equality also compares whether a
            // colour is a named one.
            Assert.Equal(Color.Red.ToArgb(), ((SolidBrush)pe.Font_brush).Color.ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), ((SolidBrush)pe.Back_brush).Color.ToArgb());
        }

        [Fact]
        public void NewSheetGoesAfterTheSelectedOneAndIsSelected()
        {
            // With no presentation open, adding a sheet starts a presentation holding only the
            // placeholder sheet.
            Hulp.Klik(editor, "newSlideToolStripButton");
            Assert.Equal(new[] { "[Nieuwe Opmerking]" }, Koppen);
            Assert.True(Hulp.Veld<ToolStripItem>(editor, "opslaanAlsToolsStripMenuItem").Enabled);

            // Nieuw asks about the changed presentation; Nee replaces it.
            Hulp.Beantwoord(f => f.DialogResult = DialogResult.No);
            DrieSheets();
            Hulp.Klik(editor, "newSlideToolStripButton");
            Assert.Equal(new[] { "A", "B", "[Nieuwe Opmerking]", "C" }, Koppen);
            // B was selected at index 1, so the new sheet lands at index 2 and C shifts to 3;
            // active_sheet is static on Presentation.
            Assert.Equal(2, Presentation.active_sheet);
            Assert.Same(Sheets[2], Preview);
            Assert.True(Hulp.Universum(editor).Presentatie.isDirty());
        }

        [Fact]
        public void RemovingSelectsThePreviousSheetOrTheNextForTheFirst()
        {
            DrieSheets();
            // Removing C at index 2 selects the previous sheet, B at index 1.
            KlikThumbnail(2);
            Hulp.Klik(editor, "removeSlideToolStripButton");
            Assert.Equal(new[] { "A", "B" }, Koppen);
            Assert.Same(Sheets[1], Preview);

            // A new sheet after a removal still goes after the selected one.
            Hulp.Klik(editor, "newSlideToolStripButton");
            Assert.Equal(new[] { "A", "B", "[Nieuwe Opmerking]" }, Koppen);
            Assert.Same(Sheets[2], Preview);

            // A has no previous sheet, so after removing it the new first sheet, B, is selected.
            KlikThumbnail(0);
            Hulp.Klik(editor, "removeSlideToolStripButton");
            Assert.Equal(new[] { "B", "[Nieuwe Opmerking]" }, Koppen);
            Assert.Same(Sheets[0], Preview);

            // The last two removals empty the presentation: nothing is selected, active_sheet is
            // -1 and the items that need a sheet are disabled.
            Hulp.Klik(editor, "removeSlideToolStripButton");
            Hulp.Klik(editor, "removeSlideToolStripButton");
            Assert.Empty(Sheets);
            Assert.Equal(-1, Presentation.active_sheet);
            Assert.Null(Preview);
            Assert.False(Hulp.Veld<ToolStripItem>(editor, "startLichtkrantToolStripMenuItem").Enabled);
            Assert.False(Hulp.Veld<ToolStripItem>(editor, "opslaanAlsToolsStripMenuItem").Enabled);
            // A removal on an empty presentation must do nothing; the test fails if it throws.
            Hulp.Klik(editor, "removeSlideToolStripButton");
        }

        [Fact]
        public void ClosingLeavesNothingToEditOrRemove()
        {
            DrieSheets();
            // Clearing the dirty flag keeps Sluiten from asking to save, so no dialog answer is
            // needed.
            Hulp.Universum(editor).Presentatie.setNotDirty();
            Hulp.Klik(editor, "sluitenToolStripMenuItem");
            // Both items are clicked with no presentation open and must not throw.
            Hulp.Klik(editor, "changeSlideToolStripButton");
            Hulp.Klik(editor, "removeSlideToolStripButton");
            Assert.Null(Hulp.Universum(editor).Presentatie);
        }

        [Fact]
        public void ClickingAThumbnailShowsItsSheetAndMarksItWhite()
        {
            DrieSheets();
            KlikThumbnail(2);
            Assert.Equal(2, Presentation.active_sheet);
            Assert.Same(Sheets[2], Preview);
            // Copied in panel order, which the colour assertion takes to be sheet order.
            Control[] thumbnails = new Control[3];
            Hulp.Veld<SheetControlPanel>(editor, "sheetControlPanel").Controls.CopyTo(thumbnails, 0);
            Assert.Equal(new[] { Color.LightGray.ToArgb(), Color.LightGray.ToArgb(), Color.White.ToArgb() },
                Array.ConvertAll(thumbnails, t => Vulkleur(t)));
        }

        static int Vulkleur(Control c)
        {
            // Draws the control off screen and samples the single pixel at (40, 18) as its fill
            // colour; a control smaller than 41 by 19 pixels makes GetPixel throw.
            using (Bitmap bmp = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                return bmp.GetPixel(40, 18).ToArgb();
            }
        }

        [Fact]
        public void EditingPutsRowsRemarksAndDateInTheSheet()
        {
            DrieSheets();
            // Remarks present before editing must appear in the dialog's remark box, joined with
            // CRLF.
            Sheets[1].Opmerkingen.AddRange(new[] { "Oud", "Ook oud" });
            // Clearing dirty and refreshing the interface first means the trailing " *" asserted
            // at the end can only come from this edit.
            Hulp.Universum(editor).Presentatie.setNotDirty();
            editor.updateDeInterface();
            string getoond = null;
            // Registered before the click because changeSlideToolStripButton opens the dialog
            // modally and Klik returns only after it closes.
            Hulp.Beantwoord(f =>
            {
                getoond = Hulp.Veld<TextBox>(f, "multilineOpmerking").Text;
                DataGridView grid = Hulp.Veld<DataGridView>(f, "roosterwijzigingenGrid");
                grid.Rows.Add("4H1", "EN", "3", "ABC", "101", "Lokaal gewijzigd");
                // A row with five cells leaves the comment cell empty, which must give a null
                // MijnCommentaar.
                grid.Rows.Add("4H2", "NA", "5", "GHI", "12");
                Hulp.Veld<TextBox>(f, "keywordBox").Text = "HAVO";
                Hulp.Veld<TextBox>(f, "headerBox").Text = "Mededelingen";
                // CRLF and bare LF must both split, giving three remarks.
                Hulp.Veld<TextBox>(f, "multilineOpmerking").Text = "Eerste\r\nTweede\nDerde";
                // Only the year is changed inside the nested date input, so month and day stay
                // today's.
                Hulp.Veld<NumericUpDown>(Hulp.Veld<DatumInvoer>(f, "datumInvoer"), "jaar").Value = 2031;
                Hulp.Druk(f, "OK");
            });
            Hulp.Klik(editor, "changeSlideToolStripButton");

            Sheet s = Sheets[1];
            Assert.Same(s, Preview);
            Assert.Equal("HAVO", s.Naam);
            Assert.Equal("Mededelingen", s.Header);
            Assert.Equal(new[] { "4H1|EN|3|ABC|101", "4H2|NA|5|GHI|12" },
                s.MijnRegels.ConvertAll(r => string.Join("|", r.Groep.Content, r.Vak.Content, r.Uur.Content, r.Docent.Content, r.Lokaal.Content)));
            Assert.Equal("Lokaal gewijzigd", s.MijnRegels[0].MijnCommentaar.Content);
            Assert.Null(s.MijnRegels[1].MijnCommentaar);
            Assert.Equal("Oud\r\nOok oud", getoond);
            Assert.Equal(new[] { "Eerste", "Tweede", "Derde" }, s.Opmerkingen);
            Assert.Equal(new DateTime(2031, DateTime.Today.Month, DateTime.Today.Day), s.GemaaktOp);
            Assert.EndsWith(" *", editor.Text);
        }

        [Fact]
        public void AnnulerenLeavesTheSheetAsItWas()
        {
            DrieSheets();
            Sheets[1].MijnRegels.Add(new RoosterWijziging("4H1", "EN", "3", "ABC", "101"));
            // A file without SLIDEDATUM gives this date; the date input must take it.
            Sheets[1].GemaaktOp = default(DateTime);
            // With the flag cleared, isDirty afterwards shows whether Annuleren touched the
            // presentation.
            Hulp.Universum(editor).Presentatie.setNotDirty();
            Hulp.Beantwoord(f =>
            {
                // Both the cleared grid and the new header are discarded by Annuleren, so the
                // sheet keeps its single row and header B.
                Hulp.Veld<DataGridView>(f, "roosterwijzigingenGrid").Rows.Clear();
                Hulp.Veld<TextBox>(f, "headerBox").Text = "Anders";
                Hulp.Druk(f, "Annuleren");
            });
            Hulp.Klik(editor, "changeSlideToolStripButton");
            Assert.Equal("B", Sheets[1].Header);
            Assert.Equal(default(DateTime), Sheets[1].GemaaktOp);
            Assert.Single(Sheets[1].MijnRegels);
            Assert.False(Hulp.Universum(editor).Presentatie.isDirty());
        }

        [Fact]
        public void InvoegenInsertsAnEmptyRowAtTheSelectedRow()
        {
            Sheet s = new Sheet("A", "A", DateTime.Today);
            s.MijnRegels.Add(new RoosterWijziging("1", "", "", "", ""));
            s.MijnRegels.Add(new RoosterWijziging("2", "", "", "", ""));
            // Shown without a modal loop, so the test acts on the form directly and needs no
            // Beantwoord.
            using (SheetBewerker sb = new SheetBewerker(s))
            {
                sb.Show();
                DataGridView grid = Hulp.Veld<DataGridView>(sb, "roosterwijzigingenGrid");
                // A cell in row 1 makes row 1 the insert position; the empty row pushes "2" down
                // to index 2.
                grid.CurrentCell = grid.Rows[1].Cells[2];
                Hulp.Veld<MenuItem>(sb, "wijzigingenRechtermuisMenuItem").PerformClick();
                Assert.Equal(new object[] { "1", null, "2" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[1].Cells[0].Value, grid.Rows[2].Cells[0].Value });
            }
        }

        [Fact]
        public void InvoegenOnASheetWithoutRowsInsertsAtTheTop()
        {
            using (SheetBewerker sb = new SheetBewerker(new Sheet("A", "A", DateTime.Today)))
            {
                sb.Show();
                DataGridView grid = Hulp.Veld<DataGridView>(sb, "roosterwijzigingenGrid");
                // With no current cell the insert must not fail; it goes to the top of the grid.
                grid.CurrentCell = null;
                Hulp.Veld<MenuItem>(sb, "wijzigingenRechtermuisMenuItem").PerformClick();
                Assert.Equal(2, grid.Rows.Count);
            }
        }
    }
}
