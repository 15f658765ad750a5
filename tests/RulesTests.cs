/*
 * Drives the console tab and DiskEnumerator against a machine each test builds with new Machine():
 * a test stores disks with SMART attributes, calls RefreshDiskInfo to write the health flags, then
 * opens the tab and reads list cells, labels, buttons and dialogs. The ConsoleTabTests instance
 * opens the tab and is released in Dispose. Flags reads the stored flags of one disk number back,
 * in the order the assertions use.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules the tab's jobs rest on: SMART decoding and statuses, counters and their cut-offs,
    /// temperature bands and units, when a problem may be ignored, and DiskEnumerator's flags.
    /// </summary>
    public class RulesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// ConsoleTabTests and Dispose releases it when that test ends.
        /// </summary>
        private readonly ConsoleTabTests tabs = new ConsoleTabTests();

        public void Dispose()
        {
            tabs.Dispose();
        }

        [Fact]
        public void SmartRowsTakeTheirStatusFromValueThresholdAndRawCount()
        {
            // Five attributes, listed in the order their statuses are asserted below; attribute
            // 197 carries the raw value 0x10002.
            new Machine().Disk(0, "Disk",
                Machine.Attribute(1, 10, 0, 16),
                Machine.Attribute(3, 24, 0, 24),
                Machine.Attribute(9, 0, 0, 0),
                Machine.Attribute(197, 100, 0x10002, 0),
                Machine.Attribute(12, 100, 800, 0));
            DiskEnumerator.RefreshDiskInfo(true, true, false);

            Control tab = tabs.Open();

            Assert.Equal(new[] { "Failed", "Degraded", "Geriatric", "Degraded", "OK" },
                ConsoleTabTests.List(tab, "listViewSmartDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[10].Text));
            // Column 11 shows the whole raw value as twelve hex digits, while the pending-sector
            // label shows 2, so that count comes from only part of the raw value.
            Assert.Equal("000000010002", ConsoleTabTests.Cell(tab, "listViewSmartDetails", "197", 11));
            Assert.Equal("Pending Bad Sectors: 2", ConsoleTabTests.Row(tab, "labelPendingSectors"));
            Assert.Equal("Pre-Fail", ConsoleTabTests.Cell(tab, "listViewSmartDetails", "1", 6));
            // With these rows the disk is stored as active, warning, critical and geriatric, but
            // not unknown.
            Assert.Equal(new[] { "True", "True", "True", "True", "False" }, Flags(0));
        }

        [Theory]
        [InlineData(184, 5, "Warning", "May not be a health issue")]
        [InlineData(184, 6, "Critical", "This should be addressed before performing critical operations")]
        [InlineData(10, 3, "Warning", "Spin Retries... The drive motor has encountered difficulty spinning up 3 times.")]
        [InlineData(197, 30, "Critical", "Large Pending Sectors... There are 30 sectors")]
        [InlineData(199, 51, "Warning", "Large CRC Errors... There have been 51 CRC errors")]
        public void CountersAtTheirCutOffsGiveTheStatusWindowsTitleAndItems(int id, int raw, string title, string item)
        {
            new Machine().Disk(0, "Disk", Machine.Attribute(id, 100, raw, 0));
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = tabs.Open();

            // Button 2 must raise exactly one dialog, since Single fails on none or several; its
            // text ends with the status title and contains the item for the counter.
            string status = Ui.Answer(() => ConsoleTabTests.Button(tab, 2).PerformClick()).Single();

            Assert.EndsWith(" " + title, status);
            Assert.Contains(item, status);
            // Only the Critical cases store IsDiskCritical as True; for example, 184 is critical
            // at 6 but not at 5.
            Assert.Equal(title == "Critical" ? "True" : "False", Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IsDiskCritical"));
        }

        /// <summary>
        /// Worked conversions: 51 °C is 123.8 °F and 324.15 K, shown truncated as 123 and 324. The
        /// unit X falls back to Celsius, and with IgnoreHot set, 51 shows as Warm instead of Hot.
        /// </summary>
        [Theory]
        [InlineData(41, "C", false, "OK", "Temperature: 41 °C")]
        [InlineData(44, "C", false, "Warm", "Temperature: 44 °C")]
        [InlineData(51, "F", false, "Hot", "Temperature: 123 °F")]
        [InlineData(51, "K", true, "Warm", "Temperature: 324 K")]
        [InlineData(56, "X", false, "Overheated", "Temperature: 56 °C")]
        [InlineData(65, "C", false, "Critical", "Temperature: 65 °C")]
        public void TemperatureFallsInTheFirstBandItReachesAndShowsInTheChosenUnit(int temperature, string unit, bool ignoreHot, string status, string label)
        {
            new Machine().Disk(0, "Disk", Machine.Attribute(194, 100, temperature, 0));
            // Both settings are stored before RefreshDiskInfo runs and before the tab opens, so
            // both of them read the new values.
            Machine.Set("TemperaturePreference", unit);
            Machine.Set("IgnoreHot", ignoreHot);
            DiskEnumerator.RefreshDiskInfo(true, true, false);

            Control tab = tabs.Open();

            Assert.Equal(status, ConsoleTabTests.Cell(tab, "listViewSmartDetails", "194", 10));
            Assert.Equal(label, ConsoleTabTests.Row(tab, "labelTemperature"));
        }

        [Fact]
        public void IgnoreProblemIsShownOnlyForACountedProblemBelowItsThreshold()
        {
            // Only the first and last rows are expected to offer Ignore: 197 has a zero count, 196
            // has equal second and fourth arguments, and 194 is the temperature row.
            new Machine().Disk(0, "Disk",
                Machine.Attribute(5, 100, 3, 5),
                Machine.Attribute(197, 100, 0, 0),
                Machine.Attribute(196, 36, 4, 36),
                Machine.Attribute(194, 100, 40, 0),
                Machine.Attribute(199, 200, 2, 0));
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = tabs.Open();
            ListView smart = ConsoleTabTests.List(tab, "listViewSmartDetails");

            // Select is lazy, so the rows are selected one by one in list order only when ToArray
            // runs, and the visibility of button 4 is read right after each selection.
            var visible = smart.Items.Cast<ListViewItem>().Select(row =>
            {
                row.Selected = true;
                return ConsoleTabTests.Button(tab, 4).Visible;
            });

            Assert.Equal(new[] { true, false, false, false, true }, visible.ToArray());
        }

        [Fact]
        public void IgnoringAProblemOnADiskThatIsNotStoredFails()
        {
            new Machine().Disk(0, "Disk", Machine.Attribute(5, 100, 3, 5));
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = tabs.Open();
            ConsoleTabTests.List(tab, "listViewSmartDetails").Items[0].Selected = true;
            // The stored disks are emptied after the tab read them.
            new Machine();

            // The Yes answer confirms the ignore prompt; the second dialog is the failure message,
            // because the disk is no longer stored.
            var dialogs = Ui.Answer(() => ConsoleTabTests.Button(tab, 4).PerformClick(), DialogResult.Yes);

            Assert.StartsWith("Severe: Failed to ignore Reallocated Sectors Count", dialogs[1]);
            // Calling DiskEnumerator directly for the same disk shows that the failure is an
            // InvalidOperationException and not only a dialog.
            Assert.Throws<InvalidOperationException>(() => DiskEnumerator.IgnoreBadSectors("Disk", @"\\.\PHYSICALDRIVE0", 3));
        }

        [Fact]
        public void RefreshDiskInfoWritesTheHealthFlagsAndMarksDisksWithoutSmartDataInactive()
        {
            // Three disks: one whose counter gives a warning, one that is also critical, and one
            // stored with no attributes at all.
            new Machine()
                .Disk(0, "Warning", Machine.Attribute(5, 100, 3, 5))
                .Disk(1, "Critical", Machine.Attribute(5, 4, 60, 5))
                .Disk(2, "No SMART");

            DiskEnumerator.RefreshDiskInfo(true, true, false);

            Assert.Equal(new[] { "True", "True", "False", "False", "False" }, Flags(0));
            Assert.Equal(new[] { "True", "True", "True", "False", "False" }, Flags(1));
            Assert.Equal(new[] { "False", "False", "False", "False", "True" }, Flags(2));
            // A disk without SMART data is still written with its device path, inactive and
            // unknown.
            Assert.Equal(@"\\.\PHYSICALDRIVE2", Machine.Value(@"MonitoredDisks\PHYSICALDRIVE2", "DevicePath"));
        }

        [Fact]
        public void WithoutWmiDisksAreWrittenInactiveAndWithoutForceStoredDisksAreLeftAsTheyAre()
        {
            new Machine().Disk(0, "Disk", Machine.Attribute(5, 100, 3, 5));

            // With the second argument false, the disk is written inactive and unknown even though
            // it has attributes.
            DiskEnumerator.RefreshDiskInfo(true, false, true);
            Assert.Equal(new[] { "False", "False", "False", "False", "True" }, Flags(0));

            // With the first argument false, the stored disk is left as the previous call wrote
            // it, so IsActive stays False.
            DiskEnumerator.RefreshDiskInfo(false, true, false);
            Assert.Equal("False", Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IsActive"));

            // Passing true again rewrites the disk and restores IsActive.
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Assert.Equal("True", Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IsActive"));
        }

        /// <summary>IsActive, then the four health flags.</summary>
        private static string[] Flags(int disk)
        {
            return new[] { "IsActive", "IsDiskWarning", "IsDiskCritical", "IsDiskGeriatric", "IsDiskUnknown" }
                .Select(name => (string)Machine.Value(@"MonitoredDisks\PHYSICALDRIVE" + disk, name)).ToArray();
        }
    }
}
