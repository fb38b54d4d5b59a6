/*
 * Exercises a TabConfig built on its own from a log over a fresh ListBox and a ConfigManager, with
 * no form and no link. Each test sets controls by name and reads back labels, combo texts, check
 * states and the diagram. It relies on the tab's change handlers to recompute the battery
 * estimate, keep hours and days valid, save and load named configurations, and swap the diagram
 * for the repeater count.
 */
using Config_RFM_RPT3.utils;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Config_RFM_RPT3.Tests
{
    public class TabConfigTests : TestBase
    {
        private readonly TabConfig tab;

        public TabConfigTests()
        {
            ListBoxLog log = new ListBoxLog(new ListBox());
            tab = new TabConfig(log, new ConfigManager(log));
        }

        private T C<T>(string name) => Get<T>(tab, name);

        public override void Dispose()
        {
            tab.Dispose();
            base.Dispose();
        }

        [Fact]
        public void BatteryEstimateFollowsTheHourWindowTheDaysAndTheMonths()
        {
            LabelControl duration = C<LabelControl>("lblbatteryDuration");
            // every day, all day: 40000 mAh * 0.8 / (20 * 24 h * 364 days)
            Assert.Equal("0 years - 2 months", duration.Text);

            // 22:00 to 06:00 spans midnight: 8 hours a day
            C<CheckEdit>("ckHourInterval").Checked = true;
            // The end is set before the start because an end equal to the start gets changed, as
            // StartAndEndTimeCannotBecomeEqual shows.
            C<ComboBoxEdit>("cbToHour").Text = "6";
            C<ComboBoxEdit>("cbFromHour").Text = "22";
            // 32000 / (20 * 8 * 364) = 0.55 years, 6.6 months, shown as 6 months, so the months
            // are truncated, not rounded.
            Assert.Equal("0 years - 6 months", duration.Text);

            // only January: 30 days of 8 hours
            C<CheckEdit>("ckMonthInterval").Checked = true;
            // All months but January. ckJan is left checked.
            foreach (string month in new[] { "ckFeb", "ckMar", "ckApr", "ckMag", "ckGiu", "ckLug", "ckAgo", "ckSet", "ckOtt", "ckNov", "ckDic" })
            {
                C<CheckEdit>(month).Checked = false;
            }
            // 32000 / (20 * 8 * 30) = 6.67 years, shown as 6 years - 8 months.
            Assert.Equal("6 years - 8 months", duration.Text);
            Assert.Equal(60, C<ProgressBarControl>("pbBattery").EditValue);
        }

        [Fact]
        public void TheLastWeekdayOrMonthCannotBeUnchecked()
        {
            // Days are cleared from Monday on, so Sunday is the only day still checked when its
            // turn comes, and that uncheck is refused.
            foreach (string day in new[] { "ckMon", "ckTue", "ckWed", "ckThu", "ckFri", "ckSat", "ckSun" }) C<CheckEdit>(day).Checked = false;
            Assert.True(C<CheckEdit>("ckSun").Checked);
            foreach (string month in new[] { "ckJan", "ckFeb", "ckMar", "ckApr", "ckMag", "ckGiu", "ckLug", "ckAgo", "ckSet", "ckOtt", "ckNov", "ckDic" })
            {
                C<CheckEdit>(month).Checked = false;
            }
            Assert.True(C<CheckEdit>("ckDic").Checked);
        }

        [Fact]
        public void StartAndEndTimeCannotBecomeEqual()
        {
            C<ComboBoxEdit>("cbToHour").Text = "8";
            // An end equal to the start is moved off it: here to 7, and to 1 once both are 0.
            Assert.Equal("7", C<ComboBoxEdit>("cbToHour").Text);
            C<ComboBoxEdit>("cbFromHour").Text = "0";
            C<ComboBoxEdit>("cbToHour").Text = "0";
            Assert.Equal("1", C<ComboBoxEdit>("cbToHour").Text);
        }

        [Fact]
        public void ASavedConfigurationIsListedAndLoadingItRestoresTheScreen()
        {
            string[] days = { "ckMon", "ckTue", "ckWed", "ckThu", "ckFri", "ckSat", "ckSun" };
            C<TextEdit>("edNewConfigName").Text = "night";
            C<CheckEdit>("ckAlive").Checked = true;
            C<ComboBoxEdit>("cbFromHour").Text = "21";
            C<RadioGroup>("rgNRipetitori").SelectedIndex = 2;
            // Only Friday stays checked.
            foreach (string day in days) C<CheckEdit>(day).Checked = day == "ckFri";
            Click(C<SimpleButton>("btnSave"));
            ComboBoxEdit list = C<ComboBoxEdit>("cbConfigName");
            Assert.Equal(new[] { "night" }, list.Items.Cast<string>());

            // the screen holds what the saved hours and days pass through: the end at 21, only Monday
            C<CheckEdit>("ckAlive").Checked = false;
            C<ComboBoxEdit>("cbFromHour").Text = "5";
            C<ComboBoxEdit>("cbToHour").Text = "21";
            C<RadioGroup>("rgNRipetitori").SelectedIndex = 0;
            C<CheckEdit>("ckMon").Checked = true;
            C<CheckEdit>("ckFri").Checked = false;
            // Loading over these values passes through the equal-hours and last-day guards, yet
            // the saved values must still come through.
            list.SelectedIndex = 0;
            Click(C<SimpleButton>("btnLoad"));
            Assert.True(C<CheckEdit>("ckAlive").Checked);
            Assert.Equal("21", C<ComboBoxEdit>("cbFromHour").Text);
            Assert.Equal("18", C<ComboBoxEdit>("cbToHour").Text);
            Assert.Equal(2, C<RadioGroup>("rgNRipetitori").SelectedIndex);
            Assert.Equal(new[] { "ckFri" }, days.Where(day => C<CheckEdit>(day).Checked));
        }

        [Fact]
        public void SavingWithAnEmptyNameShowsTheError()
        {
            // Whitespace alone counts as an empty name, so nothing is added to the list.
            C<TextEdit>("edNewConfigName").Text = "  ";
            Click(C<SimpleButton>("btnSave"));
            Assert.Equal("Type a name for the configuration", C<LabelControl>("lblMessage").Text);
            Assert.Equal(0, C<ComboBoxEdit>("cbConfigName").Items.Count);
        }

        [Fact]
        public void SwitchingTheRepeaterCountLoadsTheMatchingDiagram()
        {
            DiagramControl diagram = C<DiagramControl>("diagramControl1");
            C<RadioGroup>("rgNRipetitori").SelectedIndex = 2;
            // Each count covers the whole diagram. Going from three repeaters to two replaces the
            // items, so the count drops from 21 to 16.
            Assert.Equal(21, diagram.Items.Count);
            Assert.Equal("Repeater 3", ((DiagramShape)diagram.Items[20]).Content);
            C<RadioGroup>("rgNRipetitori").SelectedIndex = 1;
            Assert.Equal(16, diagram.Items.Count);
            Assert.Equal("Repeater 2", ((DiagramShape)diagram.Items[12]).Content);
            Assert.Equal("Level 2", ((DiagramShape)diagram.Items[11]).Content);
        }
    }
}
