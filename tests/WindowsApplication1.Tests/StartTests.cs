/*
 * Checks the editor right after it starts with nothing loaded: the caption holds only a title word
 * and a space, the menus show their Dutch captions, both ways to start the show are disabled and
 * the new-slide button has an image.
 */
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace WindowsApplication1.Tests
{
    public class StartTests
    {
        [Fact]
        public void EditorStartsWithMenuTextsAndNothingToShow()
        {
            Hulp.NieuweMap();
            using (MainApplicationForm f = Hulp.Editor())
            {
                // Only the title word and a space: no file and no change mark.
                Assert.Matches(@"^\w+ $", f.Text);
                Assert.Equal("Bestand", Hulp.Veld<ToolStripItem>(f, "bestandToolStripMenuItem").Text);
                Assert.Equal("Opslaan als", Hulp.Veld<ToolStripItem>(f, "opslaanAlsToolsStripMenuItem").Text);
                Assert.Equal("Start Lichtkrant", Hulp.Veld<ToolStripItem>(f, "startLichtkrantToolStripMenuItem").Text);
                // The menu item and the toolbar icon are checked separately, since each has its
                // own Enabled flag.
                Assert.False(Hulp.Veld<ToolStripItem>(f, "startLichtkrantToolStripMenuItem").Enabled);
                Assert.False(Hulp.Veld<ToolStripItem>(f, "startVoorstellingToolBarIcon").Enabled);
                Assert.NotNull(Hulp.Veld<ToolStripItem>(f, "newSlideToolStripButton").Image);
            }
        }
    }
}
