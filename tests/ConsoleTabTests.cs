/*
 * Drives the disk-health console tab end to end. Each test builds a Machine (registry keys and a
 * WMI data file), opens the tab in a form the way the console host does, and waits on the tab's
 * private worker thread before reading its lists and labels by control name. Buttons and list
 * events are fired directly, and the modal dialogs they open are answered and recorded through
 * Ui.Answer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator;
using Microsoft.HomeServer.Controls;
using Microsoft.HomeServer.HomeServerConsoleTab;
using Xunit;

namespace Tests
{
    public class ConsoleTabTests : IDisposable
    {
        /// <summary>
        /// Disk 0: 3 reallocated sectors (a warning), 44 °C; disk 1 gives no SMART data.
        /// </summary>
        private static Machine TwoDisks(string service = "Running")
        {
            Machine machine = new Machine();
            // A null state adds no Win32_Service instance, so ServiceController.Status throws and
            // the tab reports an internal error, as in the theory's last case.
            if (service != null)
            {
                machine.Service(service);
            }
            // Attribute takes id, value, raw and threshold. Disk 1 gets none, so WMI has no
            // failure-prediction data for it.
            return machine
                .Disk(0, "Example HD500 SATA",
                    Machine.Attribute(1, 100, 0, 16),
                    Machine.Attribute(5, 100, 3, 5),
                    Machine.Attribute(9, 98, 15000, 0),
                    Machine.Attribute(194, 106, 44, 0))
                .Disk(1, "Example HD1000 USB");
        }

        /// <summary>
        /// This stays null until Open runs, so Dispose skips tests that never open the tab.
        /// </summary>
        private Form console;

        /// <summary>Opens the tab as the console does and waits until its worker has listed the disks.</summary>
        internal Control Open()
        {
            var tab = new HomeServerTabExtender();
            console = new Form();
            console.Text = tab.TabText;
            console.Controls.Add(tab.TabControl);
            // As the stand-in console does: the windows exist before Load starts the worker.
            IntPtr consoleWindow = console.Handle;
            IntPtr tabWindow = tab.TabControl.Handle;
            // Show raises Load, which starts the worker, and WaitForWorker pumps messages until
            // the worker ends so that the lists are filled.
            console.Show();
            WaitForWorker(tab.TabControl);
            return tab.TabControl;
        }

        public void Dispose()
        {
            if (console != null)
            {
                // The wait lets a worker started by the last click finish before the form is
                // disposed. Controls[0] is the tab that Open added.
                WaitForWorker(console.Controls[0]);
                console.Dispose();
            }
        }

        internal static void WaitForWorker(Control tab)
        {
            // The worker is SmartDiskInfo's private processingThread field, read by reflection. A
            // null value means no worker was started.
            var worker = (System.Threading.Thread)typeof(SmartDiskInfo).GetField("processingThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab);
            // This polls while pumping messages instead of joining the thread, because the
            // worker's Invoke calls run on this thread and a blocking wait would hold them up.
            Ui.WaitFor(() => worker == null || !worker.IsAlive);
            Application.DoEvents();
        }

        internal static ListView List(Control tab, string name)
        {
            return (ListView)tab.Controls[name];
        }

        internal static string Row(Control tab, string labelName)
        {
            return tab.Controls[labelName].Text;
        }

        internal static ToolStripItem Button(Control tab, int number)
        {
            return ((ToolStrip)tab.Controls["consoleToolBar1"]).Items["consoleToolBarButton" + number];
        }

        internal static string Cell(Control tab, string list, string firstCellOrId, int column)
        {
            // Matches a row either by its first cell or, for SMART rows, by the attribute id in
            // its third column. The count check keeps short rows from throwing, and First throws
            // if nothing matches.
            ListViewItem item = List(tab, list).Items.Cast<ListViewItem>().First(i => i.Text == firstCellOrId || i.SubItems.Count > 2 && i.SubItems[2].Text == firstCellOrId);
            return item.SubItems[column].Text;
        }

        internal static void Raise(Control control, string method, EventArgs e)
        {
            // The On* handlers are protected, so reflection calls them to raise the event as user
            // input would.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        [Fact]
        public void OpeningTheTabListsEveryDiskWithItsHealthAndSelectsTheFirst()
        {
            TwoDisks();
            // Refreshing first stores SMART results, so the tab opens with health already
            // computed. Without this call the disks read Unknown until Refresh is clicked, as a
            // later test shows.
            DiskEnumerator.RefreshDiskInfo(true, true, false);

            Control tab = Open();
            ListView disks = List(tab, "listViewPhysicalDisks");

            Assert.Equal("Home Server SMART", tab.Parent.Text);
            Assert.Equal(new[] { @"\\.\PHYSICALDRIVE0", @"\\.\PHYSICALDRIVE1" }, disks.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The health column is an ImageSubItem whose ImageKey names the status. Disk 0's three
            // reallocated sectors make it Warning.
            Assert.Equal(new[] { "Warning", "Unknown" }, disks.Items.Cast<ListViewItem>().Select(i => ((FancyListView.ImageSubItem)i.SubItems[1]).ImageKey));
            Assert.Equal("Example HD500 SATA", disks.Items[0].SubItems[1].Text);
            Assert.Equal("465.76 GB", disks.Items[0].SubItems[2].Text);
            Assert.True(disks.Items[0].Selected);
        }
    
        [Fact]
        public void SelectingADiskShowsItsDetailsSmartRowsAndHealthLabels()
        {
            TwoDisks();
            DiskEnumerator.RefreshDiskInfo(true, true, false);

            Control tab = Open();

            Assert.Equal("Example HD500 SATA", Cell(tab, "listViewDiskInfo", "Model", 1));
            Assert.Equal("465.76 GB", Cell(tab, "listViewDiskInfo", "Real Capacity", 1));
            Assert.Equal(new[] { "1", "5", "9", "194" }, List(tab, "listViewSmartDetails").Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            // Column 10 holds the status text, and column 11 holds the raw value padded to twelve
            // digits.
            Assert.Equal("Degraded", Cell(tab, "listViewSmartDetails", "5", 10));
            Assert.Equal("000000000003", Cell(tab, "listViewSmartDetails", "5", 11));
            Assert.Equal("Warm", Cell(tab, "listViewSmartDetails", "194", 10));
            Assert.Equal("Bad Sectors: 3", Row(tab, "labelBadSectors"));
            Assert.Equal("Temperature: 44 °C", Row(tab, "labelTemperature"));

            List(tab, "listViewPhysicalDisks").Items[1].Selected = true;
            // The panes do not change at once, so the test waits for the bad-sector label. Disk 1
            // has no SMART data, so the label shows N/A and the SMART list is empty.
            Ui.WaitFor(() => Row(tab, "labelBadSectors") == "Bad Sectors: N/A");
            Assert.Empty(List(tab, "listViewSmartDetails").Items);
            Assert.Equal("Example HD1000 USB", Cell(tab, "listViewDiskInfo", "Model", 1));
        }

        [Fact]
        public void ClickingAColumnHeaderSortsTheDiskListByIt()
        {
            // With no service and no attributes, only the model column matters. The list starts in
            // the order the disks were added, Zeta first.
            new Machine().Disk(0, "Zeta").Disk(1, "Alpha");
            Control tab = Open();
            ListView disks = List(tab, "listViewPhysicalDisks");
            Assert.Equal("Zeta", disks.Items[0].SubItems[1].Text);

            Raise(disks, "OnColumnClick", new ColumnClickEventArgs(1));

            Assert.Equal(new[] { "Alpha", "Zeta" }, disks.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
        }

        [Fact]
        public void RefreshDisksWithTheServiceRunningRefreshesTheStoredDisksAndRefillsTheList()
        {
            TwoDisks();
            Control tab = Open();
            ListView disks = List(tab, "listViewPhysicalDisks");
            // With no prior RefreshDiskInfo, nothing is stored yet, so disk 0 starts as Unknown.
            Assert.Equal("Unknown", ((FancyListView.ImageSubItem)disks.Items[0].SubItems[1]).ImageKey);

            // An empty list means that, with the service running, Refresh opened no dialog.
            Assert.Empty(Ui.Answer(() => Button(tab, 1).PerformClick()));
            WaitForWorker(tab);

            Assert.False(((Form)typeof(SmartDiskInfo).GetField("pleaseWaitBanner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tab)).Visible);
            Assert.Equal(2, disks.Items.Count);
            Assert.Equal("Warning", ((FancyListView.ImageSubItem)disks.Items[0].SubItems[1]).ImageKey);

            // The refresh writes each disk's MonitoredDisks key, and IsActive reads back as the
            // string True.
            Assert.Equal("True", Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IsActive"));
            Assert.Equal("Unknown", ((FancyListView.ImageSubItem)disks.Items[1].SubItems[1]).ImageKey);
        }

        /// <summary>
        /// Each case gives the service state, the answer to every dialog, the first dialog's title,
        /// how many dialogs open and whether a refresh happens. Yes to Stopped or Paused starts or
        /// resumes the service and refreshes with no further dialog. No brings a second dialog. A
        /// pending state or a missing service gives one dialog and no refresh.
        /// </summary>
        [Theory]
        [InlineData("Stopped", DialogResult.No, "Service Halted", 2, false)]
        [InlineData("Stopped", DialogResult.Yes, "Service Halted", 1, true)]
        [InlineData("Paused", DialogResult.No, "Service Paused", 2, false)]
        [InlineData("Paused", DialogResult.Yes, "Service Paused", 1, true)]
        [InlineData("Start Pending", DialogResult.OK, "Service State Pending", 1, false)]
        [InlineData(null, DialogResult.OK, "Warning: An internal error", 1, false)]
        public void RefreshDisksAsksToStartOrResumeTheServiceAndRefusesOtherwise(string state, DialogResult answer, string firstDialog, int dialogCount, bool refreshes)
        {
            TwoDisks(state);
            Control tab = Open();

            var dialogs = Ui.Answer(() => Button(tab, 1).PerformClick(), answer);
            WaitForWorker(tab);
            if (refreshes)
            {
                Assert.Equal(2, List(tab, "listViewPhysicalDisks").Items.Count);
                // The ServiceController stub keys its changed states by WMI data file, and each
                // Machine writes a new file, so Running here cannot carry into later tests.
                Assert.Equal(System.ServiceProcess.ServiceControllerStatus.Running, new System.ServiceProcess.ServiceController("dnhsSmart").Status);
            }

            Assert.StartsWith(firstDialog, dialogs[0]);
            Assert.Equal(dialogCount, dialogs.Count);
            Assert.Equal(refreshes, Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IsActive") != null);
        }

        [Fact]
        public void SmartStatusShowsTheSelectedDisksHealthAndProblems()
        {
            TwoDisks();
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = Open();

            // Single asserts that the SMART status button opens exactly one dialog.
            string status = Ui.Answer(() => Button(tab, 2).PerformClick()).Single();

            Assert.StartsWith("SMART Status: ", status);
            Assert.EndsWith("environment. Warning", status);
            Assert.Contains("Bad Sectors... There are 3 bad sectors", status);
            Assert.Contains("Health Report Warning....", status);
            Assert.Contains("Warm Temperature....", status);
            Assert.DoesNotContain("Healthy....", status);
        }

        [Fact]
        public void QuickHelpOpensTheHelpDialog()
        {
            TwoDisks();
            Control tab = Open();

            string help = Ui.Answer(() => Button(tab, 3).PerformClick()).Single();

            Assert.Contains("PHYSICAL DISKS", help);
        }

        [Fact]
        public void DoubleClickingASmartRowShowsItsDetails()
        {
            TwoDisks();
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = Open();
            ListView smart = List(tab, "listViewSmartDetails");
            // Row 1 is attribute 5, reallocated sectors, because rows follow the order in which
            // TwoDisks gave the attributes.
            smart.Items[1].Selected = true;

            string details = Ui.Answer(() => Raise(smart, "OnDoubleClick", EventArgs.Empty)).Single();

            Assert.StartsWith("Reallocated Sectors Count: ", details);
            Assert.Contains("Count of bad sectors that have been found", details);
            Assert.Contains("the disk should \"Replace Soon\"", details);
            Assert.Contains("This attribute is critical", details);
        }

        [Fact]
        public void IgnoreProblemStoresTheRawValueOnYesAndNothingOnNo()
        {
            TwoDisks();
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = Open();
            List(tab, "listViewSmartDetails").Items[1].Selected = true;
            Assert.True(Button(tab, 4).Visible);

            Ui.Answer(() => Button(tab, 4).PerformClick(), DialogResult.No);
            Assert.Null(Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IgnoredBadSectors"));

            // Yes is followed by a confirmation, so dialogs[1] is that success message. The stored
            // value is the raw count 3, read back as a long.
            var dialogs = Ui.Answer(() => Button(tab, 4).PerformClick(), DialogResult.Yes);
            Assert.StartsWith("Success: You are now ignoring", dialogs[1]);
            Assert.Equal(3L, Machine.Value(@"MonitoredDisks\PHYSICALDRIVE0", "IgnoredBadSectors"));
        }
    }
}
