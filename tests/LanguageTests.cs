/*
 * Checks that the language menu offers english, italiano and leggimi, and that picking one
 * retranslates both the main window and a connection window that is already open. Picking english
 * afterwards restores every text. Before each test the constructor writes two files in lang, and
 * Dispose removes them.
 */
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Config_RFM_RPT3.Tests
{
    public class LanguageTests : TestBase
    {
        /// <summary>
        /// Both paths are relative, so they resolve against the current directory.
        /// </summary>
        private readonly string italian = Path.Combine("lang", "italiano.txt");
        private readonly string noDot = Path.Combine("lang", "leggimi");

        public LanguageTests()
        {
            // a name with no dot is listed as it is; a repeated key keeps its last value
            File.WriteAllText(noDot, "");
            // newConnMenuItem appears twice, and the expected Nuova connessione shows that the
            // later line wins. rgNRipetitori1 feeds item 0 of the radio group. With yearText but
            // no months key, the battery label becomes 0 anni - 2 months, so only the translated
            // fragment changes.
            File.WriteAllLines(italian, new[] { "# prova", "newConnMenuItem=Nuova", "newConnMenuItem=Nuova connessione", "lyRepeater=Catena di ripetitori", "rgNRipetitori1=1 ripetitore",
                "btnStartStopConfig=Avvia", "shapeMeter=Contatore", "yearText=anni" });
        }

        public override void Dispose()
        {
            // Removes the files from the constructor so that no other test class finds these
            // entries in lang.
            File.Delete(italian);
            File.Delete(noDot);
            base.Dispose();
        }

        [Fact]
        public void ChoosingALanguageChangesTheMainWindowAndTheOpenConnectionWindows()
        {
            MainForm main = new MainForm();
            main.Show();
            ToolStripMenuItem newConnection = Get<ToolStripMenuItem>(main, "newConnMenuItem");
            ToolStripItemCollection languages = Get<ToolStripMenuItem>(main, "langMenuItem").DropDownItems;
            // The texts are sorted before comparing, so the assert holds whatever order the menu
            // uses.
            Assert.Equal(new[] { "english", "italiano", "leggimi" }, languages.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(t => t));
            // Single below fails if this click opens no child window or more than one.
            newConnection.PerformClick();
            TabConfig tab = Get<TabConfig>(main.MdiChildren.Single(), "tabConfig");
            // A local function reads all six texts again on each call, so the same list is
            // compared after each language change.
            string[] Texts() => new[]
            {
                newConnection.Text,
                Get<LayoutControlGroup>(tab, "lyRepeater").Text,
                Get<RadioGroup>(tab, "rgNRipetitori").Properties.Items[0].Description,
                Get<SimpleButton>(tab, "btnStartStopConfig").Text,
                ((DiagramShape)Get<DiagramControl>(tab, "diagramControl1").Items[0]).Content,
                Get<LabelControl>(tab, "lblbatteryDuration").Text
            };
            // The battery text matches the default estimate checked in TabConfigTests.
            string[] english = { "New Connection", "Repeater chain", "1 repeater", "Start", "Meter", "0 years - 2 months" };
            Assert.Equal(english, Texts());

            // The connection window opened before this click is retranslated, not only windows
            // opened after it.
            languages.Cast<ToolStripItem>().Single(i => i.Text == "italiano").PerformClick();
            Assert.Equal(new[] { "Nuova connessione", "Catena di ripetitori", "1 ripetitore", "Avvia", "Contatore", "0 anni - 2 months" }, Texts());

            languages.Cast<ToolStripItem>().Single(i => i.Text == "english").PerformClick();
            Assert.Equal(english, Texts());
        }
    }
}
