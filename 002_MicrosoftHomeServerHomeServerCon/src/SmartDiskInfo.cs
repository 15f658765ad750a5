/*
 * Shows a disk-health panel built from WMI and from per-disk data kept in the registry. A worker
 * thread lists the physical disks from WMI, tags each one with a status icon read from the
 * registry, and hands finished rows to the UI thread through Invoke. Selecting a disk fills a
 * hardware and capacity list and a SMART attribute table decoded from raw byte blocks stored in
 * the registry. The decode collects counters, temperatures and health flags in instance fields,
 * which ResetDiskState clears before each disk. PostProcessAndUpdateDiskHealth turns those fields
 * into summary labels, the SMART Status button turns them into alert items, and settings are
 * reloaded from a Configuration key before each decode or refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using Microsoft.HomeServer.Common.Client;
using Microsoft.HomeServer.Controls;
using CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator;
using Microsoft.HomeServer.HomeServerConsoleTab.Properties;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    public partial class SmartDiskInfo : UserControl
    {
        /// <summary>
        /// Signature used to hand one finished physical-disk row from the worker thread to the UI
        /// thread; AddListViewItemToPhysicalDisks invokes it with DAddListViewItemToPhysicalDisks
        /// as target.
        /// </summary>
        delegate void UpdatePhysicalDiskListView(ListViewItem lvi);
        /// <summary>
        /// Signature used to run the first-row selection on the UI thread once the worker has
        /// filled the physical-disk list.
        /// </summary>
        delegate void PhysicalDiskSelection();

        /// <summary>
        /// Lookup table of SMART attribute names, criticality and descriptions, queried by
        /// attribute ID in PopulateSmartInfo; IDs with no row are shown as vendor specific.
        /// </summary>
        private SmartDefinitions definitions;
        /// <summary>
        /// Holds per-device rows with Key and FailurePredicted columns, matched against a drive's
        /// PNPDeviceID in GetFailurePredictionFlag.
        /// </summary>
        private SmartData smartDataTable;
        /// <summary>
        /// Bound to the "dnhsSmart" service only during a Refresh click; each handled status branch
        /// disposes it, and the next click builds a new one.
        /// </summary>
        private System.ServiceProcess.ServiceController serviceController;
        private PleaseWait pleaseWaitBanner;
        private System.Threading.Thread processingThread;
        private UpdatePhysicalDiskListView physicalDiskUpdate;
        private PhysicalDiskSelection firstDiskSelector;
        /// <summary>
        /// The product key and its Configuration child; they are opened writable when both exist,
        /// or created by SetDefaults, and SaveData and LoadDataFromRegistry work through
        /// configurationKey.
        /// </summary>
        private Microsoft.Win32.RegistryKey cyvaLorSubKey;
        private Microsoft.Win32.RegistryKey configurationKey;
        /// <summary>
        /// True once configurationKey has been opened or created; SetDefaults uses a false value as
        /// its cue to create the keys and write defaults.
        /// </summary>
        private bool isRegistryAvailable;
        private bool ignoreHot;
        private bool ignoreWarm;
        private bool reportCritical;
        private bool reportWarnings;
        private bool fallbackToWmi;
        private bool debugMode;
        private bool advancedSii;
        /// <summary>
        /// Celsius limits checked from highest to lowest against the decoded temperature; defaults
        /// are 65, 55, 50 and 42, and ignoreHot and ignoreWarm suppress the two lowest tiers.
        /// </summary>
        private int criticalTemperatureThreshold;
        private int overheatedTemperatureThreshold;
        private int hotTemperatureThreshold;
        private int warmTemperatureThreshold;
        /// <summary>
        /// Only written to and read from the registry here; nothing in this class uses it to
        /// schedule work.
        /// </summary>
        private int pollingInterval;
        /// <summary>
        /// One of "C", "F" or "K"; any other value, including null, is treated as Celsius when
        /// written or displayed.
        /// </summary>
        private string temperaturePreference;

        /// <summary>
        /// Per-disk counters filled from raw SMART values by attribute ID in PopulateSmartInfo and
        /// compared against fixed limits in PostProcessAndUpdateDiskHealth and
        /// consoleToolBarButton2_Click.
        /// </summary>
        private int badSectorCount = 0;
        private int pendingSectorCount = 0;
        private int endToEndErrorCount = 0;
        private int recalibrationRetryCount = 0;
        private int reallocationEventCount = 0;
        private int spinRetryCount = 0;
        private int uncorrectableSectorCount = 0;
        private int ultraAtaCrcErrorCount = 0;
        /// <summary>
        /// Celsius reading from attribute 194 or 231; the Fahrenheit and Kelvin copies are derived
        /// from it with integer arithmetic at decode time.
        /// </summary>
        private int temperature = 0;
        private int fTemperature = 0;
        private int kTemperature = 0;
        private int airflowTemperature = 0;
        private int fAirflowTemperature = 0;
        private int kAirflowTemperature = 0;
        /// <summary>
        /// Health flags are only ever set to true while decoding or post-processing and go back to
        /// their initial values only in ResetDiskState; isUnknown starts true and turns false only
        /// when a disk's SMART data is active.
        /// </summary>
        private bool isDiskCritical = false;
        private bool isDiskWarning = false;
        private bool isDiskGeriatric = false;
        private bool isUnknown = true;
        private bool isThresholdExceeded = false;
        private bool isWmiFailurePredicted = false;
        /// <summary>
        /// Guards Refresh against a second worker; it is set before the thread starts and cleared
        /// on every exit path of ReapPhysicalDiskInfo.
        /// </summary>
        private bool isWorkerProcessRunning = false;
        Microsoft.Win32.RegistryKey registryHklm = Microsoft.Win32.Registry.LocalMachine;

        /// <summary>
        /// InitializeComponent must run first because every following step touches designer-created
        /// controls.
        /// </summary>
        public SmartDiskInfo()
        {
            InitializeComponent();

            // The worker and the column-click handler cast ListViewItemSorter to
            // ListViewColumnSorter, so this sorter has to be in place before any worker starts.
            listViewPhysicalDisks.ListViewItemSorter = new ListViewColumnSorter();

            definitions = new SmartDefinitions();
            smartDataTable = new SmartData();

            // Both delegates are bound once here and reused by every Invoke from the worker
            // thread.
            physicalDiskUpdate = new UpdatePhysicalDiskListView(this.DAddListViewItemToPhysicalDisks);
            firstDiskSelector = new PhysicalDiskSelection(this.DSelectFirstPhysicalDisk);

            ExtendUI();

            try
            {
                // Both keys are opened read-only first only to test whether they exist. If the
                // product key is missing, OpenSubKey returns null and the next call on it throws,
                // so the catch marks the registry unavailable.
                cyvaLorSubKey = registryHklm.OpenSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART", false);
                configurationKey = cyvaLorSubKey.OpenSubKey("Configuration", false);

                if (cyvaLorSubKey == null || configurationKey == null)
                {
                    // Closes whichever handle was opened before declaring the registry
                    // unavailable, so SetDefaults can create the keys afresh.
                    if (configurationKey != null)
                    {
                        configurationKey.Close();
                    }
                    if (cyvaLorSubKey != null)
                    {
                        cyvaLorSubKey.Close();
                    }
                    isRegistryAvailable = false;
                }
                else
                {
                    // Reopened writable because SaveData and LoadDataFromRegistry write values
                    // through configurationKey.
                    cyvaLorSubKey = registryHklm.OpenSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART", true);
                    configurationKey = cyvaLorSubKey.OpenSubKey("Configuration", true);
                    isRegistryAvailable = true;
                }
            }
            catch (Exception)
            {
                isRegistryAvailable = false;
            }

            // Runs after the probe because it creates the keys and writes defaults only when the
            // probe found them missing.
            SetDefaults();
        }

        /// <summary>
        /// Puts the built-in defaults into the fields on every call. When the registry keys were
        /// missing, it also creates them and writes those defaults. When the keys already exist,
        /// stored values are not read here; LoadDataFromRegistry replaces the defaults later,
        /// before a SMART decode or a refresh.
        /// </summary>
        private void SetDefaults()
        {
           /***********************************************************
            * Define our defaults. We'll override with the registry. *
            ***********************************************************/
            temperaturePreference = "C";
            criticalTemperatureThreshold = 65;
            overheatedTemperatureThreshold = 55;
            hotTemperatureThreshold = 50;
            warmTemperatureThreshold = 42;
            ignoreHot = false;
            ignoreWarm = false;
            reportCritical = true;
            reportWarnings = true;
            pollingInterval = 900000;
            fallbackToWmi = true;
            debugMode = false;
            advancedSii = false;

           /**********************************************************
            * Verify that the registry keys we need are in place and *
            * write them if necessary bearing in mind that if the    *
            * registry is unavailable we bail out through the catch  *
            * block.                                                 *
            **********************************************************/
            if (isRegistryAvailable == false)
            {
                // CreateSubKey opens an existing key or creates a missing one, in both cases
                // writable, so this path works whether one key or both were absent.
                try
                {
                    cyvaLorSubKey = registryHklm.CreateSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART");
                    configurationKey = cyvaLorSubKey.CreateSubKey("Configuration");
                    isRegistryAvailable = true;

                    // Writing every default now means later LoadDataFromRegistry calls find each
                    // value in place.
                    SaveData();
                }
                catch (Exception)
                {
                    // A permission or other registry failure leaves the in-memory defaults in use
                    // and the registry marked unavailable.
                    isRegistryAvailable = false;
                }
            }
        }

        /// <summary>
        /// Writes every setting to configurationKey. SetValue stores int fields as DWORD values and
        /// bool fields as "True"/"False" strings, which is why LoadDataFromRegistry unboxes the
        /// thresholds but runs bool.Parse on the flags. The first failing write ends the method
        /// silently, leaving later values unwritten.
        /// </summary>
        private void SaveData()
        {
            try
            {
                // Normalises the preference, so anything other than "F" or "K", including null, is
                // stored as "C".
                switch (temperaturePreference)
                {
                    case "C":
                        configurationKey.SetValue("TemperaturePreference", "C");
                        break;
                    case "F":
                        configurationKey.SetValue("TemperaturePreference", "F");
                        break;
                    case "K":
                        configurationKey.SetValue("TemperaturePreference", "K");
                        break;
                    default:
                        configurationKey.SetValue("TemperaturePreference", "C");
                        break;
                }

                configurationKey.SetValue("CriticalTempThreshold", criticalTemperatureThreshold);
                configurationKey.SetValue("OverheatedTempThreshold", overheatedTemperatureThreshold);
                configurationKey.SetValue("HotTempThreshold", hotTemperatureThreshold);
                configurationKey.SetValue("WarmTempThreshold", warmTemperatureThreshold);
                configurationKey.SetValue("IgnoreHot", ignoreHot);
                configurationKey.SetValue("IgnoreWarm", ignoreWarm);
                configurationKey.SetValue("ReportCritical", reportCritical);
                configurationKey.SetValue("ReportWarning", reportWarnings);
                configurationKey.SetValue("PollingInterval", pollingInterval);
                configurationKey.SetValue("FallbackToWmi", fallbackToWmi);
                configurationKey.SetValue("EnableDebugLogging", debugMode);
                configurationKey.SetValue("SiIAdvanced", advancedSii);

                // Set again so that a successful write marks the registry usable even if the
                // constructor probe had failed.
                isRegistryAvailable = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads each setting in its own try, so one missing or malformed value does not stop the
        /// others. For the first five values a failure writes the current in-memory value back; for
        /// the rest the in-memory value simply stays. Int values are unboxed and need a DWORD,
        /// while bool values are parsed from text.
        /// </summary>
        private void LoadDataFromRegistry()
        {
            try
            {
                // A missing value comes back as null without an exception, so the preference can
                // become null; the display switch then falls to its Celsius default.
                this.temperaturePreference = (string)configurationKey.GetValue("TemperaturePreference");
            }
            catch
            {
                configurationKey.SetValue("TemperaturePreference", temperaturePreference);
            }

            try
            {
                // bool.Parse throws on a missing value (null) or on text other than
                // "True"/"False", and the catch writes the current value back.
                this.ignoreHot = bool.Parse((string)configurationKey.GetValue("IgnoreHot"));
            }
            catch
            {
                configurationKey.SetValue("IgnoreHot", ignoreHot);
            }

            try
            {
                this.ignoreWarm = bool.Parse((string)configurationKey.GetValue("IgnoreWarm"));
            }
            catch
            {
                configurationKey.SetValue("IgnoreWarm", ignoreWarm);
            }

            try
            {
                // The unbox only succeeds for a DWORD value; a missing value (null) or a string
                // value throws and the default is written back.
                this.criticalTemperatureThreshold = (int)configurationKey.GetValue("CriticalTempThreshold");
            }
            catch
            {
                configurationKey.SetValue("CriticalTempThreshold", criticalTemperatureThreshold);
            }

            try
            {
                this.overheatedTemperatureThreshold = (int)configurationKey.GetValue("OverheatedTempThreshold");
            }
            catch
            {
                configurationKey.SetValue("OverheatedTempThreshold", overheatedTemperatureThreshold);
            }

            try
            {
                this.hotTemperatureThreshold = (int)configurationKey.GetValue("HotTempThreshold");
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define HotTempThreshold in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.warmTemperatureThreshold = (int)configurationKey.GetValue("WarmTempThreshold");
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define WarmTempThreshold in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                // A failure here keeps the value already in the field, which is the default from
                // SetDefaults unless an earlier load succeeded.
                this.pollingInterval = (int)configurationKey.GetValue("PollingInterval");
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define PollingInterval in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.reportCritical = bool.Parse((string)configurationKey.GetValue("ReportCritical"));
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define ReportCritical in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.reportWarnings = bool.Parse((string)configurationKey.GetValue("ReportWarning"));
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define ReportWarning in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.fallbackToWmi = bool.Parse((string)configurationKey.GetValue("FallbackToWmi"));
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define FallbackToWmi in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.debugMode = bool.Parse((string)configurationKey.GetValue("EnableDebugLogging"));
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define EnableDebugLogging in SaveData(),
                // this should never happen...but I prefer to check just in case.
            }

            try
            {
                this.advancedSii = bool.Parse((string)configurationKey.GetValue("SiIAdvanced"));
            }
            catch
            {
                // Do not write the default during initial/new setup.
                // Since we still define SiIAdvanced in SaveData()
                // this should never happen...but I prefer to check just in case.
            }
        }

        /// <summary>
        /// Replaces the designer images with resource images, wires the hover colour handlers to
        /// all five toolbar buttons, and creates the wait banner. It runs once from the
        /// constructor, after InitializeComponent.
        /// </summary>
        private void ExtendUI()
        {
           /*******************
            * Toolbar Buttons *
            *******************/
            consoleToolBarButton1.Image = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.Refresh;
            consoleToolBarButton2.Image = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.Arrow;
            consoleToolBarButton3.Image = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.bar_icon_help_blue;
            consoleToolBarButton4.Image = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.bar_icon_delete_red;
            // The settings button image is converted with ToBitmap before it is assigned.
            consoleToolBarButton5.Image = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.backup_automatic.ToBitmap();

            // The same two handlers serve every button; each finds its button through the sender
            // argument.
            consoleToolBarButton1.MouseLeave += new EventHandler(this.consoleToolBarButtons_MouseLeave);
            consoleToolBarButton1.MouseEnter += new EventHandler(this.consoleToolBarButtons_MouseEnter);
            consoleToolBarButton2.MouseLeave += new EventHandler(this.consoleToolBarButtons_MouseLeave);
            consoleToolBarButton2.MouseEnter += new EventHandler(this.consoleToolBarButtons_MouseEnter);
            consoleToolBarButton3.MouseLeave += new EventHandler(this.consoleToolBarButtons_MouseLeave);
            consoleToolBarButton3.MouseEnter += new EventHandler(this.consoleToolBarButtons_MouseEnter);
            consoleToolBarButton4.MouseLeave += new EventHandler(this.consoleToolBarButtons_MouseLeave);
            consoleToolBarButton4.MouseEnter += new EventHandler(this.consoleToolBarButtons_MouseEnter);
            consoleToolBarButton5.MouseLeave += new EventHandler(this.consoleToolBarButtons_MouseLeave);
            consoleToolBarButton5.MouseEnter += new EventHandler(this.consoleToolBarButtons_MouseEnter);

           /********************
            * Form-level Items *
            ********************/
            pleaseWaitBanner = new PleaseWait();
            // The banner starts hidden; only the Refresh click shows it, and the worker hides it
            // through Invoke when it finishes.
            pleaseWaitBanner.StartPosition = FormStartPosition.CenterScreen;
            pleaseWaitBanner.Visible = false;
        }

        private void consoleToolBarButtons_MouseEnter(object sender, EventArgs e)
        {
            // Only the five toolbar buttons are wired to this handler, so the cast always finds a
            // button.
            var button = sender as ConsoleToolBarButton;

            button.ForeColor = Color.Black;
        }

        private void consoleToolBarButtons_MouseLeave(object sender, EventArgs e)
        {
            var button = sender as ConsoleToolBarButton;

            // Sets plain White, not the pale designer colour, so after the first hover the text
            // stays white.
            button.ForeColor = Color.White;
        }

        /// <summary>
        /// Fills the section titles from resources, then starts the worker with selectFirst true
        /// and fullFetch false. That lists disks from WMI with their registry status without asking
        /// DiskEnumerator to refresh, and then selects the first disk.
        /// </summary>
        private void SmartDiskInfo_Load(object sender, EventArgs e)
        {
            labelAppTitle.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ApplicationTitle;
            labelSelectPhysical.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ListViewPhysicalDisksTitle;
            labelDiskInfo.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ListViewDiskInfoTitle;
            labelSmartDetails.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ListViewSmartInfoTitle;
            labelBeta.Text = "BETA";

            try
            {
                // Set processingThread as our "working slave" so we don't tie up the UI
                processingThread = new System.Threading.Thread(new ParameterizedThreadStart(ReapPhysicalDiskInfo));
                // The same thread name is used by the Refresh click.
                processingThread.Name = "Initial Process Thread";
                // Set before Start so a Refresh click that arrives before the thread begins
                // running is turned away.
                isWorkerProcessRunning = true;
                processingThread.Start(new bool[2] { true, false });
            }
            catch (System.Exception e1)
            {
                isWorkerProcessRunning = false;
                QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageWorkerProcessStartFail + e1.Message, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageTitleSevere, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on the worker thread with data as a bool[2] of { selectFirst, fullFetch }. Every
        /// change to a list view or the banner goes through Invoke because those controls belong to
        /// the UI thread. The finally block clears the running flag and hides the banner on every
        /// path except the early return after a failed refresh, which does both itself.
        /// </summary>
        private void ReapPhysicalDiskInfo(object data)
        {
            isWorkerProcessRunning = true;

            bool[] flags = (bool[])data;

            bool selectFirst = flags[0];
            bool fullFetch = flags[1];
            DiskStatus _diskStatus = DiskStatus.Unknown;

            if (fullFetch)
            {
                try
                {
                    // With fullFetch, DiskEnumerator.RefreshDiskInfo is called with the stored
                    // fallbackToWmi and advancedSii settings before the WMI listing; any exception
                    // aborts the whole run.
                    DiskEnumerator.RefreshDiskInfo(true, fallbackToWmi, advancedSii);
                }
                catch (Exception e)
                {
                    QMessageBox.Show(e.Message, "Severe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isWorkerProcessRunning = false;
                    // This return happens outside the try/finally below, so the cleanup has to be
                    // repeated here.
                    Invoke(new MethodInvoker(pleaseWaitBanner.Hide));
                    return;
                }
            }

            try
            {
                // Disk rows come from WMI Win32_DiskDrive; the registry only adds the status icon.
                ManagementObjectCollection disks = new ManagementObjectSearcher("select * from Win32_DiskDrive").Get();

                foreach (ManagementObject drive in disks)
                {
                    decimal advertisedHddSize = 0.00M;
                    decimal actualHddSize = 0.00M;

                    // A drive with no Size is treated as 0 bytes, so its capacity shows as 0 GB.
                    if (drive["Size"] != null)
                    {
                        actualHddSize = decimal.Parse(drive["Size"].ToString());
                    }
                    else
                    {
                        actualHddSize = 0.00M;
                    }

                    // Divides by 2^30 and rounds to two places; for example, 500107862016 bytes
                    // gives 465.76.
                    advertisedHddSize = Decimal.Round(actualHddSize / 1073741824.00M, 2);

                    string friendlyDiskName = string.Empty;

                    // The display name falls back from Model to Manufacturer plus size, and then
                    // to "Undefined" plus size, for example "Undefined 465.76 GB".
                    if (drive["Model"] != null)
                    {
                        friendlyDiskName = drive["Model"].ToString();
                    }
                    else if (drive["Model"] == null && drive["Manufacturer"] != null)
                    {
                        friendlyDiskName = drive["Manufacturer"].ToString() + " " + advertisedHddSize.ToString() + " GB";
                    }
                    else
                    {
                        friendlyDiskName = "Undefined " + advertisedHddSize.ToString() + " GB"  ;
                    }

                    // Looks up this drive's entry under MonitoredDisks in the registry; a lookup
                    // failure or no match yields Unknown.
                    _diskStatus = GetDiskStatusFromRegistry(drive);

                    FancyListView.ImageSubItem imgViewSubItem = new FancyListView.ImageSubItem();

                    // Geriatric reuses the Warning key because the physical-disk image list built
                    // in DAddListViewItemToPhysicalDisks has no Geriatric image.
                    switch (_diskStatus)
                    {
                        case DiskStatus.Critical:
                            imgViewSubItem.ImageKey = "Critical";
                            break;

                        case DiskStatus.Warning:
                            imgViewSubItem.ImageKey = "Warning";
                            break;

                        case DiskStatus.Geriatric:
                            imgViewSubItem.ImageKey = "Warning";
                            break;

                        case DiskStatus.Healthy:
                            imgViewSubItem.ImageKey = "Healthy";
                            break;

                        default:
                            imgViewSubItem.ImageKey = "Unknown";
                            break;
                    }

                    imgViewSubItem.Text = friendlyDiskName;

                    // Column 0 holds the WMI DeviceID, which the selection handler and the Ignore
                    // button read back to identify the drive; a null DeviceID throws and ends the
                    // loop in the catch.
                    ListViewItem lvi = new ListViewItem(new string[1] { drive["DeviceID"].ToString() });

                    // Model and image ImageKey
                    lvi.SubItems.Add(imgViewSubItem);

                    // Disk Capacity
                    lvi.SubItems.Add(advertisedHddSize.ToString() + " GB");
                    // The exact byte count is kept as a decimal in the Tag beside the rounded
                    // text.
                    lvi.SubItems[2].Tag = actualHddSize;

                    // List display
                    AddListViewItemToPhysicalDisks(lvi);
                }

                   // Only the initial load primes the sorter and selects a row; Refresh passes
                   // false, so the lower lists stay empty until the user picks a disk.
                   if (selectFirst)
                    {
                        // "Prime" the list view for later sorting during click operations
                        ((ListViewColumnSorter)listViewPhysicalDisks.ListViewItemSorter).SortColumn = 0;
                        ((ListViewColumnSorter)listViewPhysicalDisks.ListViewItemSorter).Order = SortOrder.Ascending;
                        // The list view belongs to the UI thread, so it is sorted there.
                        Invoke(new MethodInvoker(listViewPhysicalDisks.Sort));

                        // Auto-select the first disk on the list...
                        SelectFirstPhysicalDisk();
                    }
            }
            catch (Exception e)
            {
                // Messages are compared in lower case, so any error text containing "not found"
                // gets the WMI-not-supported message and everything else gets the general WMI
                // failure message.
                if (e.Message.ToLower().Contains("not found"))
                {
                    QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageWorkerProcessWmiNotSupported + e.Message, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleWarning, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageWorkerProcessWmiFail + e.Message, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageTitleSevere, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // Cleared before the banner is hidden, so the next Refresh click is accepted even
                // if hiding the banner fails.
                isWorkerProcessRunning = false;
                // The banner is a window of the UI thread, so it is hidden there.
                Invoke(new MethodInvoker(pleaseWaitBanner.Hide));
            }
        }       

        /// <summary>
        /// Invoke blocks the worker until the UI thread has added the row, so rows arrive in WMI
        /// order and are only reordered by the later Sort.
        /// </summary>
        private void AddListViewItemToPhysicalDisks(ListViewItem lvi)
        {
            Invoke(physicalDiskUpdate, new object[] { lvi });
        }

        /// <summary>
        /// Runs on the UI thread. It rebuilds the image list on each call, and its four keys must
        /// match the ImageKey values chosen in ReapPhysicalDiskInfo.
        /// </summary>
        private void DAddListViewItemToPhysicalDisks(ListViewItem lvi)
        {
            ImageList ilist = new ImageList();

            ilist.Images.Add("Healthy", CommonImages.GreenCheckImage16x16);
            ilist.Images.Add("Warning", CommonImages.WarningImage16x16);
            ilist.Images.Add("Critical", CommonImages.ErrorImage16x16);
            ilist.Images.Add("Unknown", CommonImages.QuestionImage16x16);
            listViewPhysicalDisks.SmallImageList = ilist;

            listViewPhysicalDisks.Items.Add(lvi);
        }

        /// <summary>
        /// Blocks the worker until the selection has been made on the UI thread.
        /// </summary>
        private void SelectFirstPhysicalDisk()
        {
            Invoke(firstDiskSelector);
        }

        /// <summary>
        /// Selecting a row raises SelectedIndexChanged, so the WMI query and SMART decode for that
        /// disk run here on the UI thread; with an empty list nothing is selected.
        /// </summary>
        private void DSelectFirstPhysicalDisk()
        {
            if (listViewPhysicalDisks.Items.Count > 0)
            {
                this.listViewPhysicalDisks.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Loads the hardware list and the SMART table for the selected disk. The Ignore button is
        /// re-evaluated first, whatever the selection.
        /// </summary>
        private void listViewPhysicalDisks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Evaluate the visibility of our Ignore button...
            SetIgnoreVisibility();

            // SelectedIndexChanged also fires when the selection is cleared, and that case must
            // not touch the lower lists.
            if (listViewPhysicalDisks.SelectedItems != null && listViewPhysicalDisks.SelectedItems.Count > 0)
            {
                ListViewItem lvi = null;

                bool oneGood = false;

                try
                {
                    lvi = listViewPhysicalDisks.SelectedItems[0];
                    // WMI is queried again to get a current ManagementObject, and it is matched to
                    // the row by DeviceID, ignoring case.
                    ManagementObjectCollection disks = new ManagementObjectSearcher("select * from Win32_DiskDrive").Get();

                    foreach (ManagementObject drive in disks)
                    {
                        if (string.Compare(drive["DeviceID"].ToString(), lvi.SubItems[0].Text, true) == 0)
                        {
                            // The reset must come first so the previous disk's counters and flags
                            // do not carry over. PopulateDiskInfo runs before PopulateSmartInfo
                            // because GetFailurePredictionFlag sets isWmiFailurePredicted, and a
                            // reset afterwards would lose it.
                            ResetDiskState();
                            PopulateDiskInfo(drive);
                            PopulateSmartInfo(drive);
                            oneGood = true;
                        }
                    }

                    // Reached when no WMI drive matches the listed DeviceID, for example a disk
                    // that has gone away since the list was built.
                    if (oneGood == false)
                    {
                        QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageDiskNotAvailable,
                            Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageTitleDiskNotAvailable,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while querying or populating ends in this single message; the
                    // lists may be partly filled.
                    QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageGeneral + ex.Message, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageTitleSevere, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Fills listViewDiskInfo on the UI thread. Groups[0] is the hardware group and Groups[1]
        /// the capacity group, in the order the designer adds them. Each hardware row has its own
        /// try, so a null property (whose ToString throws) skips only that row, while the capacity
        /// group is all or nothing.
        /// </summary>
        private void PopulateDiskInfo(ManagementObject drive)
        {
            listViewDiskInfo.Items.Clear();

            // Additional attributes (per WMI)
            UInt32 BytesPerSector = 0;
            // Geometry values from WMI are unboxed into these exact unsigned types below.
            UInt64 TotalCylinders = 0;
            UInt32 TotalHeads = 0;
            UInt64 TotalSectors = 0;
            UInt64 TotalTracks = 0;
            UInt32 TracksPerCylinder = 0;

            // Model
            ListViewItem lvi = new ListViewItem(new string[2] { "Model", drive["Model"] == null ? "Undefined" : drive["Model"].ToString() });
            // Model is handled inline with an "Undefined" fallback, so this row is always present.
            lvi.Group = listViewDiskInfo.Groups[0];
            listViewDiskInfo.Items.Add(lvi);

            // Description
            try
            {
                lvi = new ListViewItem(new string[2] { "Description", drive["Description"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            // Interface
            try
            {
                lvi = new ListViewItem(new string[2] { "Interface", drive["InterfaceType"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }
            
            // Media Type
            try
            {
                lvi = new ListViewItem(new string[2] { "Media Type", drive["MediaType"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            // Name
            try
            {
                lvi = new ListViewItem(new string[2] { "Name", drive["Name"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            // Partitions
            try
            {
                lvi = new ListViewItem(new string[2] { "Partition Count", drive["Partitions"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            // Status - WMI health report
            try
            {
                lvi = new ListViewItem(new string[2] { "Status", drive["Status"].ToString() });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            // Failure prediction
            try
            {
                // Also sets isWmiFailurePredicted as a side effect, and the SMART Status window
                // reads that field.
                lvi = new ListViewItem(new string[2] { "Failure Predicted", GetFailurePredictionFlag(drive) });
                lvi.Group = listViewDiskInfo.Groups[0];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

            try
            {
                // An unbox succeeds only when the boxed type matches exactly. All casts come
                // before any row is added, so a null or mismatched value adds no capacity rows at
                // all.
                BytesPerSector = (UInt32)drive["BytesPerSector"];
                TotalCylinders = (UInt64)drive["TotalCylinders"];
                TotalHeads = (UInt32)drive["TotalHeads"];
                TotalSectors = (UInt64)drive["TotalSectors"];
                TotalTracks = (UInt64)drive["TotalTracks"];
                TracksPerCylinder = (UInt32)drive["TracksPerCylinder"];

                // uint times ulong is computed as ulong; for example, 512 × 976773168 gives
                // 500107862016.
                UInt64 totalBytes = BytesPerSector * TotalSectors;

                lvi = new ListViewItem(new string[2] { "Bytes Per Sector", BytesPerSector.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Cylinders", TotalCylinders.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Heads", TotalHeads.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Total Sectors", TotalSectors.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Tracks", TotalTracks.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Tracks Per Cylinder", TracksPerCylinder.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Total Bytes", totalBytes.ToString() });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                decimal advertisedCapacity = 0.00M;
                decimal realCapacity = 0.00M;

                // The advertised figure uses decimal gigabytes and the real figure 2^30-byte
                // units: 500107862016 bytes gives 500.11 and 465.76. The physical-disk list shows
                // the 465.76 figure.
                advertisedCapacity = decimal.Round((decimal)totalBytes / 1000000000.00M, 2);

                realCapacity = decimal.Round((decimal)totalBytes / 1073741824.00M, 2);

                lvi = new ListViewItem(new string[2] { "Advertised Capacity", advertisedCapacity.ToString() + " GB" });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);

                lvi = new ListViewItem(new string[2] { "Real Capacity", realCapacity.ToString() + " GB" });
                lvi.Group = listViewDiskInfo.Groups[1];
                listViewDiskInfo.Items.Add(lvi);
            }
            catch { }

        }

        /// <summary>
        /// Compares the drive's PNPDeviceID plus "_0" with each row's Key, ignoring case, and takes
        /// the first match. An empty table or no match leaves the result False. The value comes
        /// back as the text "True" or "False".
        /// </summary>
        private string GetFailurePredictionFlag(ManagementObject drive)
        {
            DataRow[] dras = smartDataTable.SmartDataTable.Select();

            // Reset before the search so a disk without a row does not inherit the previous disk's
            // result.
            isWmiFailurePredicted = false;

            if (dras != null && dras.Length > 0)
            {
                foreach (DataRow dra in dras)
                {
                    // We've got to match on PNPDeviceID - it's the best there is...
                    if (string.Compare((drive["PNPDeviceID"].ToString() + "_0"), dra["Key"].ToString(), true) != 0)
                    {
                        continue;
                    }

                    isWmiFailurePredicted = (bool)dra["FailurePredicted"];
                    break;
                }
            }
            return isWmiFailurePredicted.ToString();
        }

        /// <summary>
        /// Fills listViewSmartDetails for one disk from the registry's raw SMART and threshold
        /// bytes. For each attribute slot it sets a per-row status, updates the disk counters and
        /// flags, and handles temperatures separately; PostProcessAndUpdateDiskHealth then
        /// escalates the flags and rebuilds the labels. When no active data is found, only the
        /// summary labels change, to not-applicable.
        /// </summary>
        private void PopulateSmartInfo(ManagementObject drive)
        {
            listViewSmartDetails.Items.Clear();

            // Ensure that per-device ignore options are available
            LoadDataFromRegistry();

            // These keys are the only names the rows can use: SuperCritical and Blank for the
            // critical marker, the rest for the status cell.
            ImageList ilist = new ImageList();

            ilist.Images.Add("Healthy", CommonImages.GreenCheckImage16x16);
            ilist.Images.Add("Warning", CommonImages.WarningImage16x16);
            ilist.Images.Add("Geriatric", CommonImages.WarningImage16x16);
            ilist.Images.Add("Fail", CommonImages.ErrorImage16x16);
            ilist.Images.Add("SuperCritical", Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.enable_account_rc);
            ilist.Images.Add("Blank", Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.icon_blank_16);
            listViewSmartDetails.SmallImageList = ilist;

            byte[] smartData, smartThreshold;
            // True only when the matching registry entry has IsActive set to True; the arrays are
            // read only in that case.
            bool isActive = this.GetSmartDataFromRegistry(drive, out smartData, out smartThreshold);

            if (isActive == true)
            {
                // Bytes 2, 14, 26 and 38 are the ID bytes of the first four 12-byte slots (2 + 12
                // × i). If all four are zero, the data is treated as inactive even though it is
                // flagged active.
                if (smartData[2] == 0x00 && smartData[14] == 0x00 && smartData[26] == 0x00 && smartData[38] == 0x00)
                {
                    isActive = false;
                }
            }

            if (isActive == true)
            {
                // The only place isUnknown turns false; disks with no active SMART data keep the
                // Unknown outcome.
                this.isUnknown = false;

                /**********************************************************************
                * Smart Data Structure: up to 30 attribute sections of 12 bytes each. *
                **********************************************************************/
                int smartAttributeID = 0;
                // Values from the last slot read stay in these variables between iterations, but
                // every one used for a row is reassigned before use.
                string smartAttributeIDHex = string.Empty;
                int statusFlags = 0;
                string statusFlagsString = string.Empty;
                int smartValue = 0;
                int smartWorst = 0;
                int smartThresholdValue = 0;
                string smartRawData = string.Empty;
                string smartAttributeString = string.Empty;
                bool isCritical = false;
                bool hasData = false;
                string smartDescription = string.Empty;

                int raw0, raw1, raw2, raw3, raw4, raw5;

                // Time to hammer smartData...
                for (int ixDisk = 0; ixDisk < 30; ixDisk++)
                {
                    // Slot i starts at 12 × i, and within it +2 is the ID, +3 the flags, +5 the
                    // value, +6 the worst value and +7 to +12 the raw bytes, lowest first. For
                    // slot 1, the value is byte 17 and the raw bytes are 19 to 24.
                    int ixMul = 12 * ixDisk;

                    // The first zero ID ends the table, so slots after a gap are never read.
                    smartAttributeID = smartData[0 + 2 + ixMul];

                    // if the drive doesn't address this smart item we'll always get 0, regardless of activity state...
                    if (smartAttributeID == 0)
                    {
                        break;
                    }

                    // Single-digit Hex values are padded to two digits for display...
                    smartAttributeIDHex = smartAttributeID.ToString("X").Length == 1 ? "0" + smartAttributeID.ToString("X") : smartAttributeID.ToString("X");

                    // The threshold array is read at +3 of the same slot as the flags byte here.
                    statusFlags = smartData[0 + 3 + ixMul];
                    // The binary text drops leading zeros; for example, 51 becomes "110011".
                    statusFlagsString = System.Convert.ToString(statusFlags, 2);

                    // for display purposes.
                    smartThresholdValue = smartThreshold[0 + 3 + ixMul];

                    // Operational Values
                    smartValue = smartData[0 + 5 + ixMul];
                    smartWorst = smartData[0 + 6 + ixMul];

                    // Raw value bytes
                    raw0 = smartData[0 + 7 + ixMul];
                    raw1 = smartData[0 + 8 + ixMul];
                    raw2 = smartData[0 + 9 + ixMul];
                    raw3 = smartData[0 + 10 + ixMul];
                    raw4 = smartData[0 + 11 + ixMul];
                    raw5 = smartData[0 + 12 + ixMul];

                    // If Dec value is <8 binary bits, we lost the MSb's in conversion. replace them
                    // prior to concatenation...
                    int wayRaw = statusFlagsString.Length;

                    // Pads the binary text to eight characters, so "110011" becomes "00110011". A
                    // byte never needs more than eight digits.
                    switch (wayRaw)
                    {
                        case 8:
                            // Do nothing...
                            break;

                        case 7:
                            statusFlagsString = "0" + statusFlagsString;
                            break;

                        case 6:
                            statusFlagsString = "00" + statusFlagsString;
                            break;

                        case 5:
                            statusFlagsString = "000" + statusFlagsString;
                            break;

                        case 4:
                            statusFlagsString = "0000" + statusFlagsString;
                            break;

                        case 3:
                            statusFlagsString = "00000" + statusFlagsString;
                            break;

                        case 2:
                            statusFlagsString = "000000" + statusFlagsString;
                            break;

                        case 1:
                            statusFlagsString = "0000000" + statusFlagsString;
                            break;

                        default:
                            statusFlagsString = "00000000";
                            break;
                    }

                    // Uses a DataTable filter expression such as "Key=194" and takes the first
                    // matching row.
                    DataRow[] dri = definitions.Definitions.Select("Key=" + smartAttributeID.ToString());

                    if (dri != null && dri.Length > 0)
                    {
                        DataRow swipeDri = dri[0];
                        smartAttributeString = swipeDri["AttributeName"].ToString();
                        isCritical = (bool)swipeDri["IsCritical"];
                        smartDescription = swipeDri["Description"].ToString();
                    }
                    else
                    {
                        smartAttributeString = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeVendorSpecific;
                        isCritical = false;
                        smartDescription = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeVendorSpecific;
                    }

                    // The last character of the padded string is bit 0; for 51 ("00110011") it is
                    // "1", so the row shows Yes.
                    if (statusFlagsString.Substring(7, 1) == "1")
                    {
                        hasData = true;
                    }
                    else
                    {
                        hasData = false;
                    }

                    // The raw text is built from the highest byte down, two hex digits per byte,
                    // giving 12 characters. With raw0 = 0x2A, raw2 = 0x14 and raw4 = 0x3C it reads
                    // "003C0014002A"; Substring(8) is then raw1 and raw0, and Substring(10) is
                    // raw0 alone.
                    smartRawData = raw5.ToString("X").Length == 1 ? "0" + raw5.ToString("X") : raw5.ToString("X");
                    smartRawData += raw4.ToString("X").Length == 1 ? "0" + raw4.ToString("X") : raw4.ToString("X");
                    smartRawData += raw3.ToString("X").Length == 1 ? "0" + raw3.ToString("X") : raw3.ToString("X");
                    smartRawData += raw2.ToString("X").Length == 1 ? "0" + raw2.ToString("X") : raw2.ToString("X");
                    smartRawData += raw1.ToString("X").Length == 1 ? "0" + raw1.ToString("X") : raw1.ToString("X");
                    smartRawData += raw0.ToString("X").Length == 1 ? "0" + raw0.ToString("X") : raw0.ToString("X");

                    FancyListView.ImageSubItem imgViewSubItem = new FancyListView.ImageSubItem();

                    // A zero threshold makes the attribute Advisory, and only a zero value marks
                    // it Geriatric. With a nonzero threshold, a value below it is Failed
                    // (critical) and a value equal to it is Degraded (warning); both also set
                    // isThresholdExceeded.
                    if (smartThresholdValue == 0)
                    {
                        // threshold == 0 (advisory mode)
                        if (smartValue == smartThresholdValue)
                        {
                            imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusGeriatric;
                            imgViewSubItem.ImageKey = "Geriatric";
                            this.isDiskGeriatric = true;
                        }
                        else
                        {
                            // For these six IDs a nonzero count in the two lowest raw bytes
                            // downgrades an otherwise healthy attribute to Degraded; for example,
                            // raw "000000000003" gives "0003".
                            switch (smartAttributeID)
                            {
                                case 5:
                                case 10:
                                case 184:
                                case 196:
                                case 197:
                                case 198:
                                    if (smartRawData.Substring(8) != "0000")
                                     {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusDegraded;
                                        imgViewSubItem.ImageKey = "Warning";
                                        this.isDiskWarning = true;
                                    }
                                    else
                                    {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusHealthy;
                                        imgViewSubItem.ImageKey = "Healthy";
                                    }
                                    break;

                                default:
                                    imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusHealthy;
                                    imgViewSubItem.ImageKey = "Healthy";
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // For example, threshold 36 with value 30 fails, 36 is degraded and 100
                        // falls through to the raw-count check.
                        if (smartValue < smartThresholdValue)
                        {
                            imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusFailed;
                            imgViewSubItem.ImageKey = "Fail";
                            this.isDiskCritical = true;
                            this.isThresholdExceeded = true;
                        }
                        else
                        {
                            if (smartValue == smartThresholdValue)
                            {
                                imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusDegraded;
                                imgViewSubItem.ImageKey = "Warning";
                                this.isDiskWarning = true;
                                this.isThresholdExceeded = true;

                            }
                            else
                            {
                                // Same raw-count rule as the advisory branch above, applied once
                                // the value is above its threshold.
                                switch (smartAttributeID)
                                {
                                    case 5:
                                    case 10:
                                    case 184:
                                    case 196:
                                    case 197:
                                    case 198:
                                        if (smartRawData.Substring(8) != "0000")
                                        {
                                            imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusDegraded;
                                            imgViewSubItem.ImageKey = "Warning";
                                            this.isDiskWarning = true;
                                        }
                                        else
                                        {
                                            imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusHealthy;
                                            imgViewSubItem.ImageKey = "Healthy";
                                        }
                                        break;

                                    default:
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartAttributeStatusHealthy;
                                        imgViewSubItem.ImageKey = "Healthy";
                                        break;
                                }
                            }
                        }
                    }
                    // Any exception in this block drops this attribute's row silently, and the
                    // loop goes on to the next slot.
                    try
                    {
                        long raw64;

                        // By default the counter gets the full 48-bit raw value.
                        raw64 = long.Parse(smartRawData, System.Globalization.NumberStyles.HexNumber);

                        // Temperatures use only the lowest raw byte; "003C0014002A" gives "2A",
                        // which is 42.
                        if (smartAttributeID == 194 || smartAttributeID == 231)
                        {
                            raw64 = Int32.Parse(smartRawData.Substring(10), System.Globalization.NumberStyles.HexNumber);
                        }

                        if (smartAttributeID == 190)
                        {
                            // Conversion routines to make it all similar...
                            raw64 = Int32.Parse(smartRawData.Substring(10), System.Globalization.NumberStyles.HexNumber);
                        }

                        // These five counters use only the two lowest raw bytes, while IDs 10, 11
                        // and 199 keep the full raw value.
                        if (smartAttributeID == 5 || smartAttributeID == 184 || smartAttributeID == 196 || smartAttributeID == 197 || smartAttributeID == 198)
                        {
                            raw64 = Int32.Parse(smartRawData.Substring(8), System.Globalization.NumberStyles.HexNumber);
                        }

                        // Only the IDs listed below feed fields; every other attribute just
                        // produces its row.
                        switch (smartAttributeID)
                        {
                            case 5:
                                badSectorCount = (int)raw64;
                                break;

                            case 10:
                                this.spinRetryCount = (int)raw64;
                                break;

                            case 11:
                                this.recalibrationRetryCount = (int)raw64;
                                break;

                            case 184:
                                this.endToEndErrorCount = (int)raw64;
                                break;

                            case 196:
                                this.reallocationEventCount = (int)raw64;
                                break;

                            case 197:
                                this.pendingSectorCount = (int)raw64;
                                break;

                            case 198:
                                this.uncorrectableSectorCount = (int)raw64;
                                break;

                            case 199:
                                this.ultraAtaCrcErrorCount = (int)raw64;
                                break;

                            case 190: // Airflow Temperature
                                this.airflowTemperature = (int)raw64;
                                // Integer arithmetic truncates: 42 °C gives 42 × 9 / 5 = 75, plus
                                // 32 = 107 °F, and 42 + 273 = 315 K.
                                this.fAirflowTemperature = (airflowTemperature * 9 / 5) + 32;
                                this.kAirflowTemperature = airflowTemperature + 273;
                                break;

                            case 194: // Temperature
                            case 231:
                                // Only the first nonzero reading from 194 or 231 is kept;
                                // ResetDiskState zeroes it before each disk.
                                if (this.temperature == 0)
                                {
                                    this.temperature = (int)raw64;
                                    this.fTemperature = (temperature * 9 / 5) + 32;
                                    this.kTemperature = temperature + 273;

                                    // The temperature tiers replace the status cell set above,
                                    // highest first. With the defaults, 52 is Hot and sets the
                                    // warning flag; with ignoreHot it drops to the Warm check
                                    // instead. Warm never sets a disk flag.
                                    if (temperature >= this.criticalTemperatureThreshold)
                                    {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartTemperatureStatusCritical;
                                        imgViewSubItem.ImageKey = "Fail";
                                        this.isDiskCritical = true;
                                    }
                                    else if (temperature >= this.overheatedTemperatureThreshold)
                                    {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartTemperatureStatusOverheated;
                                        imgViewSubItem.ImageKey = "Fail";
                                        this.isDiskWarning = true;
                                    }
                                    else if (temperature >= this.hotTemperatureThreshold && ignoreHot == false)
                                    {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartTemperatureStatusHot;
                                        imgViewSubItem.ImageKey = "Warning";
                                        this.isDiskWarning = true;
                                    }
                                    else if (temperature >= this.warmTemperatureThreshold && ignoreWarm == false)
                                    {
                                        imgViewSubItem.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartTemperatureStatusWarm;
                                        imgViewSubItem.ImageKey = "Warning";
                                    }
                                }
                                break;

                            default:
                                break;
                        }

                        FancyListView.ImageSubItem imageSubItem = new FancyListView.ImageSubItem();

                        ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();
                        // The sixth column shows Yes or No from flag bit 0, with the padded flag
                        // text kept in the Tag.
                        item.Text = hasData ? "Yes" : "No";
                        item.Tag = statusFlagsString;

                        // The critical marker comes from the definitions table only, not from the
                        // attribute's current status.
                        if (isCritical)
                        {
                            imageSubItem.Text = string.Empty;
                            imageSubItem.ImageKey = "SuperCritical";
                        }
                        else
                        {
                            imageSubItem.Text = string.Empty;
                            imageSubItem.ImageKey = "Blank";
                        }

                        imageSubItem.Tag = isCritical;

                        // Sub-item positions must follow the designer's column order. Index 12 has
                        // no column and travels only as data. SetIgnoreVisibility and the Ignore
                        // click read indexes 2, 4, 7, 8 and 11 by position, so reordering breaks
                        // them.
                        ListViewItem lvi = new ListViewItem(new string[1] { string.Empty });    // Index [0]
                        lvi.SubItems.Add(imageSubItem);                                         // Index [1]
                        lvi.SubItems.Add(smartAttributeID.ToString());                          // Index [2]
                        lvi.SubItems.Add(smartAttributeIDHex);                                  // Index [3]
                        lvi.SubItems.Add(smartAttributeString);                                 // Index [4]
                        lvi.SubItems.Add(item);                                                 // Index [5]
                        lvi.SubItems.Add(smartThresholdValue > 0 ? "Pre-Fail" : "Advisory");    // Index [6]
                        lvi.SubItems.Add(smartThresholdValue.ToString());                       // Index [7]
                        lvi.SubItems.Add(smartValue.ToString());                                // Index [8]
                        lvi.SubItems.Add(smartWorst.ToString());                                // Index [9]
                        lvi.SubItems.Add(imgViewSubItem);                                       // Index [10]
                        lvi.SubItems.Add(smartRawData);                                         // Index [11]
                        lvi.SubItems.Add(statusFlagsString);                                    // Index [12]

                        // Display of our description.
                        lvi.ToolTipText = smartDescription;

                        listViewSmartDetails.Items.Add(lvi);
                        // ToolTipText is shown only while ShowItemToolTips is true.
                        listViewSmartDetails.ShowItemToolTips = true;
                    }
                    catch
                    {
                    }
                } // end for(smartData)...

                // Runs once after every slot has been read, so the escalation sees the final
                // counters.
                PostProcessAndUpdateDiskHealth(true);
            }
            else
            {
                // Inactive data leaves the flags untouched, so isUnknown stays true from
                // ResetDiskState, and all four labels show not-applicable with a warning icon.
                labelBadSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelBadSectors + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ItemNotApplicable;
                labelPendingSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelPendingSectors + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ItemNotApplicable;
                labelReallocationEvents.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelReallocationEvents + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ItemNotApplicable;
                labelTemperature.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperature + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ItemNotApplicable;
                labelBadSectors.Image = CommonImages.WarningImage16x16;
                labelPendingSectors.Image = CommonImages.WarningImage16x16;
                labelReallocationEvents.Image = CommonImages.WarningImage16x16;
                labelTemperature.Image = CommonImages.WarningImage16x16;
            }
        }

        /// <summary>
        /// Called before each disk is shown so counters and flags start over; isUnknown goes back
        /// to true until active SMART data proves otherwise.
        /// </summary>
        private void ResetDiskState()
        {
            this.badSectorCount = 0;
            this.pendingSectorCount = 0;
            this.endToEndErrorCount = 0;
            this.reallocationEventCount = 0;
            this.spinRetryCount = 0;
            this.uncorrectableSectorCount = 0;
            this.ultraAtaCrcErrorCount = 0;
            this.temperature = 0;
            this.fTemperature = 0;
            this.kTemperature = 0;
            this.isDiskCritical = false;
            this.isDiskWarning = false;
            this.isDiskGeriatric = false;
            this.isUnknown = true;
            this.isThresholdExceeded = false;
            this.isWmiFailurePredicted = false;
        }

        /// <summary>
        /// Scans the MonitoredDisks subkeys for one whose DevicePath equals the drive's DeviceID,
        /// ignoring case, and reads its text flags in priority order: critical, warning, geriatric,
        /// unknown. The first True wins, and all False gives Healthy. A missing key, a parse
        /// failure or no match gives Unknown, and the finally block closes the two parent keys.
        /// </summary>
        private DiskStatus GetDiskStatusFromRegistry(ManagementObject drive)
        {
            Microsoft.Win32.RegistryKey dnhsKey = null;
            Microsoft.Win32.RegistryKey monitoredDisks = null;
            try
            {
                Microsoft.Win32.RegistryKey registryHklm = Microsoft.Win32.Registry.LocalMachine;
                // A missing product key makes the next call throw, and the outer catch turns that
                // into Unknown.
                dnhsKey = registryHklm.OpenSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART", false);
                monitoredDisks = dnhsKey.OpenSubKey("MonitoredDisks", false);
                string[] monitoredDiskNames = monitoredDisks.GetSubKeyNames();

                foreach (string disk in monitoredDiskNames)
                {
                    Microsoft.Win32.RegistryKey subKey = monitoredDisks.OpenSubKey(disk, false);

                    if (string.Compare(drive["DeviceID"].ToString(), (string)subKey.GetValue("DevicePath"), true) == 0)
                    {
                        try
                        {
                            // For example, IsDiskCritical "False" with IsDiskWarning "True"
                            // returns Warning without reading the later flags.
                            if (bool.Parse((string)subKey.GetValue("IsDiskCritical")) == true)
                            {
                                subKey.Close();
                                return DiskStatus.Critical;
                            }
                            else if (bool.Parse((string)subKey.GetValue("IsDiskWarning")) == true)
                            {
                                subKey.Close();
                                return DiskStatus.Warning;
                            }
                            else if (bool.Parse((string)subKey.GetValue("IsDiskGeriatric")) == true)
                            {
                                subKey.Close();
                                return DiskStatus.Geriatric;
                            }
                            else if (bool.Parse((string)subKey.GetValue("IsDiskUnknown")) == true)
                            {
                                subKey.Close();
                                return DiskStatus.Unknown;
                            }
                            else
                            {
                                subKey.Close();
                                return DiskStatus.Healthy;
                            }
                        }
                        catch (Exception)
                        {
                            subKey.Close();
                            return DiskStatus.Unknown;
                        }
                    }

                    subKey.Close();
                }
            }
            catch (Exception)
            {
                return DiskStatus.Unknown;
            }
            finally
            {
                if (monitoredDisks != null)
                {
                    monitoredDisks.Close();
                }
                if (dnhsKey != null)
                {
                    dnhsKey.Close();
                }
            }

            // Reached when no subkey matches the drive.
            return DiskStatus.Unknown;
        }

        /// <summary>
        /// Scans MonitoredDisks like GetDiskStatusFromRegistry and copies the matching entry's raw
        /// SMART and threshold values as byte arrays. It returns true only when that entry's
        /// IsActive parses as True. An inactive match lets the loop go on with the remaining
        /// subkeys, so the out arrays can hold data even when false is returned.
        /// </summary>
        private bool GetSmartDataFromRegistry(ManagementObject drive, out byte[] smartData, out byte[] smartThreshold)
        {
            smartData = null;
            smartThreshold = null;
            Microsoft.Win32.RegistryKey dnhsKey = null;
            Microsoft.Win32.RegistryKey monitoredDisks = null;
            try
            {
                Microsoft.Win32.RegistryKey registryHklm = Microsoft.Win32.Registry.LocalMachine;
                dnhsKey = registryHklm.OpenSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART", false);
                monitoredDisks = dnhsKey.OpenSubKey("MonitoredDisks", false);
                string[] monitoredDiskNames = monitoredDisks.GetSubKeyNames();

                foreach (string disk in monitoredDiskNames)
                {
                    Microsoft.Win32.RegistryKey subKey = monitoredDisks.OpenSubKey(disk, false);

                    if (string.Compare(drive["DeviceID"].ToString(), (string)subKey.GetValue("DevicePath"), true) == 0)
                    {
                        try
                        {
                            smartData = (byte[])subKey.GetValue("RawSmartData");
                            smartThreshold = (byte[])subKey.GetValue("RawThresholdData");
                            // The arrays are assigned before this parse, so a bad IsActive value
                            // still leaves them set while false is returned.
                            bool result = bool.Parse((string)subKey.GetValue("IsActive"));
                            subKey.Close();
                            if (result == true)
                            {
                                return true;
                            }
                        }
                        catch
                        {
                            subKey.Close();
                            return false;
                        }
                    }

                    subKey.Close();
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (monitoredDisks != null)
                {
                    monitoredDisks.Close();
                }
                if (dnhsKey != null)
                {
                    dnhsKey.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Shorthand for the full update.
        /// </summary>
        private void PostProcessAndUpdateDiskHealth()
        {
            this.PostProcessAndUpdateDiskHealth(true);
        }

        /// <summary>
        /// With isFullUpdate, raises the disk flags from the counters and rebuilds the four labels
        /// with counts and icons. The flags are only ever set here, never cleared, so the
        /// per-attribute outcomes from PopulateSmartInfo stand. Without it, the labels are reset to
        /// zero with green icons; Refresh uses that before a new scan.
        /// </summary>
        private void PostProcessAndUpdateDiskHealth(bool isFullUpdate)
        {
            if (isFullUpdate)
            {
                #region Advanced Evaluation Logic

                // Large bad sector count usually tells me the drive surface is degrading.
                if (this.badSectorCount >= 50)
                {
                    // These critical limits (50, more than 5, 50, 30, 50, 8) are repeated in
                    // consoleToolBarButton2_Click's alert items, so the two places must change
                    // together. For example, 60 bad sectors sets both the critical and the warning
                    // flag.
                    isDiskCritical = true;
                }

                // We need more than one error for this one since USB cables can do atrocious things...
                if (this.endToEndErrorCount > 5)
                {
                    isDiskCritical = true;
                }

                // Large reallocation event count says that the drive is moving bits around a lot.
                // This can indicate drive degradation or issues with the drive logic.
                if (this.reallocationEventCount >= 50)
                {
                    isDiskCritical = true;
                }

                // Pending sectors are sectors that are waiting to be reallocated.
                if (this.pendingSectorCount >= 30)
                {
                    isDiskCritical = true;
                }

                // Uncorrectable sectors are detected but could not be corrected, unlike pending sectors.
                if (this.uncorrectableSectorCount >= 50)
                {
                    isDiskCritical = true;
                }
                // A spin-retry count of 8 or more is critical, while the warning check below
                // starts at 3.
                if (this.spinRetryCount >= 8)
                {
                    isDiskCritical = true;
                }

                // Any nonzero count gives a warning for these five counters.
                if (this.badSectorCount > 0)
                {
                    isDiskWarning = true;
                }
                if (this.endToEndErrorCount > 0)
                {
                    isDiskWarning = true;
                }
                if (this.reallocationEventCount > 0)
                {
                    isDiskWarning = true;
                }
                if (this.pendingSectorCount > 0)
                {
                    isDiskWarning = true;
                }
                if (this.uncorrectableSectorCount > 0)
                {
                    isDiskWarning = true;
                }
                if (this.spinRetryCount >= 3)
                {
                    isDiskWarning = true;
                }

                // CRC errors can only ever raise a warning, and only above 50.
                if (this.ultraAtaCrcErrorCount > 50)
                {
                    isDiskWarning = true;
                }

                #endregion

                #region Labels

                // The label icons use their own cutoffs: an error icon at 20 bad sectors or
                // reallocation events and at 30 pending sectors. So 25 bad sectors shows an error
                // icon while the disk is only at warning level.
                labelBadSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelBadSectors + badSectorCount.ToString();
                labelBadSectors.Image =
                    badSectorCount >= 20 ? CommonImages.ErrorImage16x16 :
                    badSectorCount > 0 ? CommonImages.WarningImage16x16 :
                    CommonImages.GreenCheckImage16x16;

                labelPendingSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelPendingSectors + pendingSectorCount.ToString();
                labelPendingSectors.Image =
                    pendingSectorCount >= 30 ? CommonImages.ErrorImage16x16 :
                    pendingSectorCount > 0 ? CommonImages.WarningImage16x16 :
                    CommonImages.GreenCheckImage16x16;

                labelReallocationEvents.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelReallocationEvents + reallocationEventCount.ToString();
                labelReallocationEvents.Image =
                    reallocationEventCount >= 20 ? CommonImages.ErrorImage16x16 :
                    reallocationEventCount > 0 ? CommonImages.WarningImage16x16 :
                    CommonImages.GreenCheckImage16x16;

                // Uses the reloaded preference; null or any unexpected text shows Celsius.
                switch (temperaturePreference)
                {
                    case "F":
                        labelTemperature.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperature + fTemperature.ToString() + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperatureF;
                        break;

                    case "K":
                        labelTemperature.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperature + kTemperature.ToString() + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperatureK;
                        break;

                    case "C":
                    default:    // Assume Celsius for user errors...
                        labelTemperature.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperature + temperature.ToString() + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperatureC;
                        break;
                }

                // The warning icon's lower bound depends on the ignore flags. At 45 °C with the
                // default thresholds, both ignores or ignoreWarm alone give green, and anything
                // else gives a warning. ignoreHot alone takes the last branch.
                if (this.ignoreWarm == true && this.ignoreHot == true)
                {
                    labelTemperature.Image =
                        temperature >= this.criticalTemperatureThreshold ? CommonImages.ErrorImage16x16 :
                        temperature >= this.overheatedTemperatureThreshold ? CommonImages.WarningImage16x16 :
                        CommonImages.GreenCheckImage16x16;
                }
                else if (this.ignoreWarm == true)
                {
                    labelTemperature.Image =
                        temperature >= this.criticalTemperatureThreshold ? CommonImages.ErrorImage16x16 :
                        temperature >= this.hotTemperatureThreshold ? CommonImages.WarningImage16x16 :
                        CommonImages.GreenCheckImage16x16;
                }
                else // All alarms are active by default.
                {
                    labelTemperature.Image =
                        temperature >= this.criticalTemperatureThreshold ? CommonImages.ErrorImage16x16 :
                        temperature >= this.warmTemperatureThreshold ? CommonImages.WarningImage16x16 :
                        CommonImages.GreenCheckImage16x16;
                }

                #endregion
            }
            else
            {
                // Shows zero values until the next selection decodes a disk.
                labelBadSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelBadSectors + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelZero;
                labelBadSectors.Image = CommonImages.GreenCheckImage16x16;

                labelPendingSectors.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelPendingSectors + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelZero;
                labelPendingSectors.Image = CommonImages.GreenCheckImage16x16;

                labelReallocationEvents.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelReallocationEvents + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelZero;
                labelReallocationEvents.Image = CommonImages.GreenCheckImage16x16;

                labelTemperature.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelTemperature + Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.LabelZeroTemperature;
                labelTemperature.Image = CommonImages.GreenCheckImage16x16;
            }
        }

        /// <summary>
        /// Refresh: checks the "dnhsSmart" service and may start or resume it, then clears all
        /// three lists, reloads the settings and starts the worker with a full fetch. Clicks during
        /// a running worker are ignored. Any unexpected failure lands in the outer catch with the
        /// log-out hint.
        /// </summary>
        private void consoleToolBarButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // Hidden because the attribute selection is about to be cleared.
                this.consoleToolBarButton4.Visible = false;

                // Returns without a message, so a second click while the worker runs does nothing.
                if (isWorkerProcessRunning == true)
                {
                    return;
                }

                try
                {
                    serviceController = new System.ServiceProcess.ServiceController("dnhsSmart");
                }
                catch (System.Exception)
                {
                    QMessageBox.Show("Unable to bind Windows Service \"dnhsSmart\" (Home Server SMART Service) in the service controller.", "Severe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    serviceController = null;
                }

                // Stopped and Paused ask whether to start or resume, and declining cancels the
                // refresh. Running goes ahead. Any other status, such as a pending transition,
                // cancels with a message.
                switch (serviceController.Status)
                {
                    case System.ServiceProcess.ServiceControllerStatus.Stopped:
                        if (QMessageBox.Show("The Home Server SMART Service is currently stopped. Do you want to start it?", "Service Halted", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            try
                            {
                                this.serviceController.Start();
                            }
                            catch (Exception ex)
                            {
                                QMessageBox.Show("Cannot start the service: " + ex.Message, "Severe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                // A failed start only shows a message; the refresh still continues
                                // below.
                                serviceController.Dispose();
                            }
                        }
                        else
                        {
                            QMessageBox.Show("Refresh cannot be performed because the service is halted.", "Service Halted", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    // The controller is disposed on every handled branch, so no service handle
                    // outlives the click.
                    case System.ServiceProcess.ServiceControllerStatus.Running:
                        serviceController.Dispose();
                        break;

                    case System.ServiceProcess.ServiceControllerStatus.Paused:
                        if (QMessageBox.Show("The Home Server SMART Service is currently paused. Do you want to resume it?", "Service Paused", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            try
                            {
                                this.serviceController.Continue();
                            }
                            catch (Exception ex)
                            {
                                QMessageBox.Show("Cannot resume the service: " + ex.Message, "Severe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            finally
                            {
                                serviceController.Dispose();
                            }
                        }
                        else
                        {
                            QMessageBox.Show("Refresh cannot be performed because the service is paused.", "Service Paused", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        break;

                    default:
                        QMessageBox.Show("Refresh cannot be performed because the Home Server SMART Service is in a Pending state. Please try again in a few minutes.", "Service State Pending", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.serviceController.Dispose();
                        return;
                }

                // Clearing before the worker starts prevents duplicate rows, since the worker only
                // adds rows.
                this.listViewPhysicalDisks.Items.Clear();
                this.listViewDiskInfo.Items.Clear();
                this.listViewSmartDetails.Items.Clear();

                // Reloads fallbackToWmi and advancedSii so the worker passes current values to
                // DiskEnumerator; the labels are then zeroed because no disk is selected.
                LoadDataFromRegistry();
                this.PostProcessAndUpdateDiskHealth(false);

                try
                {
                    // Set processingThread as our "working slave" so we don't tie up the UI
                    processingThread = new System.Threading.Thread(new ParameterizedThreadStart(ReapPhysicalDiskInfo));
                    // Built before the banner is shown, so a failed constructor never leaves a
                    // banner up.
                    processingThread.Name = "Initial Process Thread";
                    pleaseWaitBanner.Visible = true;
                    // The worker hides the banner when it finishes or fails, so it is shown first.
                    pleaseWaitBanner.Show();
                    // Set here, not only by the worker, so a second click before it runs is refused.
                    isWorkerProcessRunning = true;
                    // selectFirst false and fullFetch true: DiskEnumerator refreshes and the list
                    // is rebuilt, but no disk is selected automatically.
                    processingThread.Start(new bool[2] { false, true });
                }
                catch (System.Exception e1)
                {
                    // The worker never ran, so this path restores the flag and the banner itself.
                    isWorkerProcessRunning = false;
                    pleaseWaitBanner.Visible = false;
                    QMessageBox.Show(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageWorkerProcessStartFail + e1.Message, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ErrorMessageTitleSevere, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e2)
            {
                QMessageBox.Show("An internal error has occurred: " + e2.Message + " If you have just restarted the Home Server SMART service or have performed a configuration reset, please log out of the WHS Console and log back in.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds the SMART Status window from the fields of the most recently decoded disk;
        /// nothing is recomputed, so before any selection the defaults produce the Unknown title.
        /// </summary>
        private void consoleToolBarButton2_Click(object sender, EventArgs e)
        {
            SmartStatus ss = new SmartStatus();

            #region Set the Window Title

            // The title follows the first true flag in the order critical, warning, geriatric,
            // unknown, falling back to healthy.
            if (this.isDiskCritical == true)
                ss.SetWindowTitle(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleCritical, isDiskCritical, isDiskWarning);
            else if (this.isDiskWarning == true)
                ss.SetWindowTitle(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleWarning, isDiskCritical, isDiskWarning);
            else if (this.isDiskGeriatric == true)
                ss.SetWindowTitle(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleGeriatric, isDiskCritical, isDiskGeriatric);
            else if (this.isUnknown == true)
                ss.SetWindowTitle(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleUnknown, isDiskCritical, isUnknown, isWmiFailurePredicted, true);
            else
                ss.SetWindowTitle(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.WindowTitleHealthy, false, false);
            #endregion

            #region Alerting Logic

            // Alert logic --- in decreasing severity

            if (this.isThresholdExceeded == true)
            {
                // The threshold item is critical-tier when the disk is critical and warning-tier
                // otherwise.
                if (this.isDiskCritical)
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleThresholdExceeded, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgThresholdExceeded, true, false);
                }
                else
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleThresholdExceeded, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgThresholdExceeded, false, true);
                }
            }

            // Critical-tier items pass (true, false) as their last two arguments and use the same
            // limits as PostProcessAndUpdateDiskHealth.
            if (this.badSectorCount >= 50)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleBadSectors, "There are " + badSectorCount.ToString() + " bad sectors on the disk surface. Their contents have been reallocated to the spare area.", true, false);
            }

            if (this.endToEndErrorCount > 5)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleEndToEndErrors, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgEndToEndMajor, true, false);
            }

            if (this.reallocationEventCount >= 50)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleLargeReallocation, "There have been " + reallocationEventCount.ToString() + " attempted sector reallocation events on the disk.", true, false);
            }

            if (this.pendingSectorCount >= 30)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleLargePending, "There are " + pendingSectorCount.ToString() + " sectors that are waiting to be reallocated.", true, false);
            }

            if (this.uncorrectableSectorCount >= 50)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleLargeUncorrectable, "There are " + uncorrectableSectorCount.ToString() + " uncorrectable sector errors on the disk.", true, false);
            }

            if (this.spinRetryCount >= 8)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHighSpinRetry, "The drive motor has encountered difficulty spinning up " + spinRetryCount.ToString() + " times.", true, false);
            }

            if (this.temperature >= this.criticalTemperatureThreshold)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleCriticalTemp, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgCriticalTemperature, true, false);
            }

            // Summarises the critical level after the specific causes listed above.
            if (this.isDiskCritical)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHealthCritical, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthCritical, true, false);
            }

            // The warning ranges stop just below the critical limits, so each counter adds at most
            // one item; a count of 1 gets singular wording.
            if (this.badSectorCount > 0 && this.badSectorCount < 50)
            {
                if (this.badSectorCount > 1)
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleBadSectors, "There are " + badSectorCount.ToString() + " bad sectors on the disk surface. Their contents have been reallocated to the spare area.", false, true);
                }
                else
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleBadSectors, "There is " + badSectorCount.ToString() + " bad sector on the disk surface. Its contents havs been reallocated to the spare area.", false, true);
                }
            }

            // Warning-tier items pass (false, true).
            if (this.endToEndErrorCount > 0 && this.endToEndErrorCount <= 5)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleEndToEndErrors, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgEndToEndMinor, false, true);
            }

            if (this.reallocationEventCount > 0 && this.reallocationEventCount < 50)
            {
                if (this.reallocationEventCount > 1)
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleReallocations, "There have been " + reallocationEventCount.ToString() + " attempted sector reallocation events on the disk.", false, true);
                }
                else
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleReallocations, "There has been " + reallocationEventCount.ToString() + " attempted sector reallocation event on the disk.", false, true);
                }
            }

            if (this.pendingSectorCount > 0 && this.pendingSectorCount < 30)
            {
                if (this.pendingSectorCount > 1)
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitlePending, "There are " + pendingSectorCount.ToString() + " sectors that are waiting to be reallocated.", false, true);
                }
                else
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitlePending, "There is " + pendingSectorCount.ToString() + " sector that is waiting to be reallocated.", false, true);
                }
            }

            if (this.uncorrectableSectorCount > 0 && this.uncorrectableSectorCount < 50)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleUncorrectable, "There are " + uncorrectableSectorCount.ToString() + " uncorrectable sector errors on the disk.", false, true);
            }

            if (this.spinRetryCount >= 3 && this.spinRetryCount < 8)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleSpinRetries, "The drive motor has encountered difficulty spinning up " + spinRetryCount.ToString() + " times.", false, true);
            }

            if (this.ultraAtaCrcErrorCount > 50)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleLargeCrc, "There have been " + ultraAtaCrcErrorCount.ToString() + " CRC errors detected on the disk. Check for bad or oxidized cables or connectors.", false, true);
            }

            // The overall warning summary appears only when the disk is not critical.
            if (this.isDiskCritical == false && this.isDiskWarning == true)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHealthWarning, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthWarning, false, true);
            }

            // At most one temperature item, checked highest first and only below the critical
            // limit, which has its own item above. With the defaults, 56 gives Overheated (passed
            // like a critical item), while 51 gives Hot unless ignoreHot, then Warm unless
            // ignoreWarm.
            if (this.temperature >= this.overheatedTemperatureThreshold && this.temperature < this.criticalTemperatureThreshold)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleOverheated, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgOverheatedTemperature, true, false);
            }
            else if (this.temperature >= this.hotTemperatureThreshold && this.temperature < this.criticalTemperatureThreshold && ignoreHot == false)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHot, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHotTemperature, false, true);
            }
            else if (this.temperature >= this.warmTemperatureThreshold && this.temperature < this.criticalTemperatureThreshold && ignoreWarm == false)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleWarm, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgWarmTemperature, false, true);
            }

            // Geriatric is reported only when neither a critical nor a warning item summary
            // applies.
            if (this.isDiskCritical == false && this.isDiskWarning == false && this.isDiskGeriatric == true)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleGeriatric, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthGeriatric, false, true);
            }

            // A healthy summary needs active SMART data (isUnknown false); otherwise the unknown
            // item is paired with the WMI prediction item, the True prediction listed first.
            if (this.isDiskCritical == false && this.isDiskWarning == false && this.isUnknown == false)
            {
                ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHealthHealthy, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthHealthy, false, false);
            }
            else if (this.isDiskCritical == false && this.isDiskWarning == false && this.isUnknown == true)
            {
                if (this.isWmiFailurePredicted == true)
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleWmiFailTrue, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgWmiFailTrue, true, false);
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHealthUnknown, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthUnknown, false, true);
                }
                else
                {
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleHealthUnknown, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgHealthUnknown, false, true);
                    ss.AddItemToPanel(Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusTitleWmiFailFalse, Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SmartWindowStatusMsgWmiFailFalse, false, false);
                }
            }

            #endregion

            // Modal, so the panel waits until the window closes.
            ss.ShowDialog();
        }

        /// <summary>
        /// Shows the help window modally.
        /// </summary>
        private void consoleToolBarButton3_Click(object sender, EventArgs e)
        {
            QuickHelp qh = new QuickHelp();
            qh.ShowDialog();
        }

        /// <summary>
        /// Sets only the sort column from the clicked header; Sort then reorders with the sorter
        /// installed in the constructor.
        /// </summary>
        private void listViewPhysicalDisks_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ((ListViewColumnSorter)listViewPhysicalDisks.ListViewItemSorter).SortColumn = e.Column;
            listViewPhysicalDisks.Sort();
        }

        private void listViewSmartDetails_DoubleClick(object sender, EventArgs e)
        {
            if (listViewSmartDetails.SelectedItems != null && listViewSmartDetails.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listViewSmartDetails.SelectedItems[0];

                // The window receives the whole row, including the flag text at index 12 and the
                // tags on the critical and flags cells.
                AttributeDetails ad = new AttributeDetails(lvi);
                ad.ShowDialog();
            }
        }

        /// <summary>
        /// Records an ignore for the selected attribute of the selected disk after a warning prompt
        /// whose default button is No. Both lists need a selection.
        /// </summary>
        private void consoleToolBarButton4_Click(object sender, EventArgs e)
        {
            if (listViewPhysicalDisks.SelectedItems != null && listViewPhysicalDisks.SelectedItems.Count > 0 &&
                listViewSmartDetails.SelectedItems != null && listViewSmartDetails.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listViewSmartDetails.SelectedItems[0];
                
                // Index 4 is the attribute name cell built in PopulateSmartInfo.
                switch (QMessageBox.Show("Ignoring the problem " + lvi.SubItems[4].Text + " will only ignore the current raw number of the problem. "
                    + "Home Server SMART will no longer generate alerts for this item unless one of the following two conditions (or both) is true:\n\n"
                    + "     1) The raw value of this problem increases.\n"
                    + "     2) The SMART threshold of this value is met or exceeded.\n\n"
                    + "If the number of problems (raw value) increases, you can elect to ignore the problem (not recommended). If the SMART threshold "
                    + "is met or exceeded, you will no longer be allowed to ignore the problem.\n\n"
                    + "BE WARNED: Choosing to ignore a problem with " + lvi.SubItems[4].Text + " is risky and may only be hiding a potentially serious problem. "
                    + "Ignoring a problem is NOT recommended. Problems you ignore will only stop generating alerts; they will still be flagged "
                    + "to you in the UI.\n\nAre you sure you want to ignore this problem?", 
                    "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    // Dismissing the prompt without Yes or No matches no case and does nothing.
                    case DialogResult.Yes:

                        int smartID = 0;
                        long rawValue = 0;
                        string driveName = string.Empty;
                        string driveDevicePath = string.Empty;

                        try
                        {
                            // Index 2 holds the decimal ID and index 11 the 12-digit raw hex text.
                            smartID = int.Parse(lvi.SubItems[2].Text);

                            // AllowHexSpecifier reads hex digits without a prefix, so
                            // "000000000003" gives 3. The full raw value is stored here, while
                            // SetIgnoreVisibility tests only the two lowest bytes for five of
                            // these IDs.
                            rawValue = long.Parse(lvi.SubItems[11].Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                            // SubItems[1] is the model image cell and SubItems[0] the DeviceID
                            // cell built in ReapPhysicalDiskInfo, which is stored as DevicePath.
                            driveName = listViewPhysicalDisks.SelectedItems[0].SubItems[1].Text;
                            driveDevicePath = listViewPhysicalDisks.SelectedItems[0].SubItems[0].Text;

                            #region  Register write

                            // These seven IDs are the only ones for which SetIgnoreVisibility can
                            // show the button.
                            switch (smartID)
                            {
                                case 5:
                                    DiskEnumerator.IgnoreBadSectors(driveName, driveDevicePath, rawValue);
                                    break;

                                case 10:
                                    DiskEnumerator.IgnoreSpinRetries(driveName, driveDevicePath, rawValue);
                                    break;

                                case 184:
                                    DiskEnumerator.IgnoreEndToEndErrors(driveName, driveDevicePath, rawValue);
                                    break;

                                case 196:
                                    DiskEnumerator.IgnoreReallocations(driveName, driveDevicePath, rawValue);
                                    break;

                                case 197:
                                    DiskEnumerator.IgnorePendingSectors(driveName, driveDevicePath, rawValue);
                                    break;

                                case 198:
                                    DiskEnumerator.IgnoreOfflineBadSectors(driveName, driveDevicePath, rawValue);
                                    break;

                                case 199:
                                    DiskEnumerator.IgnoreCrcErrors(driveName, driveDevicePath, rawValue);
                                    break;
                            }
                            #endregion

                            QMessageBox.Show("You are now ignoring for the selected disk:\n\n     Attribute: " + lvi.SubItems[4].Text + "\n     Event Count: " + rawValue.ToString()
                                + "\n\nThe event will be cleared from WHS the next time the Home Server SMART Service polls your disks.",
                                "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // Any parse or DiskEnumerator failure is reported with the attribute
                            // name.
                            QMessageBox.Show("Failed to ignore " + lvi.SubItems[4].Text + ":" + ex.Message, "Severe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    case DialogResult.No:
                        break;
                }
            }
        }

        /// <summary>
        /// A different attribute row may change whether Ignore is offered.
        /// </summary>
        private void listViewSmartDetails_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetIgnoreVisibility();
        }

        /// <summary>
        /// Shows Ignore only when both lists have a selection, the attribute is not at or below a
        /// nonzero threshold, its ID is one of seven, and its raw count is above zero. With nothing
        /// selected the button keeps its current visibility.
        /// </summary>
        private void SetIgnoreVisibility()
        {
            if (listViewPhysicalDisks.SelectedItems != null && listViewPhysicalDisks.SelectedItems.Count > 0 &&
                listViewSmartDetails.SelectedItems != null && listViewSmartDetails.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listViewSmartDetails.SelectedItems[0];

                int smartID = 0;
                int smartValue = 0;
                int smartThreshold = 0;
                long rawValue = 0;

                try
                {
                    // Get initial values...
                    smartID = int.Parse(lvi.SubItems[2].Text);

                    // The two-lowest-byte rule matches the counter decode in PopulateSmartInfo;
                    // for example, raw "00AB00000003" counts as 3.
                    if (smartID == 5 || smartID == 184 || smartID == 196 || smartID == 197 || smartID == 198)
                    {
                        rawValue = int.Parse(lvi.SubItems[11].Text.Substring(8), System.Globalization.NumberStyles.AllowHexSpecifier);
                    }
                    else
                    {
                        rawValue = long.Parse(lvi.SubItems[11].Text, System.Globalization.NumberStyles.AllowHexSpecifier);
                    }

                    // Indexes 7 and 8 hold the threshold and the current value as decimal text.
                    smartThreshold = int.Parse(lvi.SubItems[7].Text);
                    smartValue = int.Parse(lvi.SubItems[8].Text);

                    // For example, threshold 36 with value 36 hides the button; a zero (advisory)
                    // threshold never hides it here.
                    if (smartThreshold > 0 && smartValue <= smartThreshold)
                    {
                        this.consoleToolBarButton4.Visible = false;
                    }
                    else
                    {
                        // For the seven listed IDs, a raw count of zero hides the button.
                        switch (smartID)
                        {
                            case 5:
                            case 10:
                            case 184:
                            case 196:
                            case 197:
                            case 198:
                            case 199:
                                this.consoleToolBarButton4.Visible = rawValue > 0 ? true : false;
                                break;

                            default:
                                this.consoleToolBarButton4.Visible = false;
                                break;
                        }
                    }
                }
                catch
                {
                    // Any parse failure hides the button rather than offering an ignore on
                    // unreadable data.
                    this.consoleToolBarButton4.Visible = false;
                }
            }
        }        
    }
}
