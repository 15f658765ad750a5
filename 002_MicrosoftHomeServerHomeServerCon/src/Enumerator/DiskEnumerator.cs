/*
 * Reads each physical disk's SMART tables through WMI, grades their health, and writes the results
 * to the registry. It also records ignored problem counts on request. RefreshDiskInfo walks
 * Win32_DiskDrive and uses FindDiskKey to reuse a disk's existing subkey. It pulls both tables
 * with GetVendorSpecific and calls EvaluateHealth only when the data passes the activity test. The
 * seven Ignore* methods all go through Ignore, which needs a subkey that an earlier
 * RefreshDiskInfo created. EvaluateHealth also reads the temperature bands and IgnoreHot from the
 * Configuration key, so changed settings only count once a disk is written again.
 */
using System;
using System.Management;
using Microsoft.Win32;

namespace CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator
{
    /// <summary>
    /// Keeps HKLM\SOFTWARE\CyvaLor Software\HomeServerSMART\MonitoredDisks in step with the disks
    /// WMI lists: one subkey a disk, found by its DevicePath (the WMI DeviceID), holding the raw
    /// SMART tables and the health flags that the console tab reads.
    /// </summary>
    public static class DiskEnumerator
    {
        /// <summary>
        /// Each child subkey holds one disk. The subkey name is not the lookup key: disks are
        /// matched by their DevicePath value.
        /// </summary>
        private const string MonitoredDisksPath = @"SOFTWARE\CyvaLor Software\HomeServerSMART\MonitoredDisks";
        /// <summary>
        /// Only read here, by EvaluateHealth, for the temperature bands and IgnoreHot.
        /// </summary>
        private const string ConfigurationPath = @"SOFTWARE\CyvaLor Software\HomeServerSMART\Configuration";

        /// <summary>
        /// Writes every Win32_DiskDrive to its subkey. With force false, disks already stored are
        /// left as they are.
        /// </summary>
        public static void RefreshDiskInfo(bool force, bool fallbackToWmi, bool advancedSii)
        {
            // CreateSubKey opens the key or creates it, so the first refresh on a machine needs no
            // setup.
            using (RegistryKey monitoredDisks = Registry.LocalMachine.CreateSubKey(MonitoredDisksPath))
            {
                foreach (ManagementObject drive in new ManagementObjectSearcher("select * from Win32_DiskDrive").Get())
                {
                    // The DeviceID is stored as DevicePath and is the identity FindDiskKey
                    // matches, ignoring case.
                    string devicePath = drive["DeviceID"].ToString();
                    string diskKeyName = FindDiskKey(monitoredDisks, devicePath);

                    // A stored disk is skipped only when force is false. With force true its
                    // existing subkey name is reused, so a disk never gets a second subkey.
                    if (diskKeyName != null && force == false)
                    {
                        continue;
                    }

                    byte[] smartData = null;
                    byte[] smartThreshold = null;

                    // SMART data is read through WMI only. The direct controller path (ATA
                    // pass-through, with the SiI controllers' advanced commands when advancedSii
                    // is set) needs a disk controller device that this machine lacks, so without
                    // WMI the disk is written inactive.
                    if (fallbackToWmi)
                    {
                        // In root\WMI each disk instance is named by its PNPDeviceID plus "_0".
                        // GetVendorSpecific matches this name ignoring case.
                        string instanceName = drive["PNPDeviceID"] + "_0";
                        smartData = GetVendorSpecific("MSStorageDriver_FailurePredictData", instanceName);
                        smartThreshold = GetVendorSpecific("MSStorageDriver_FailurePredictThresholds", instanceName);
                    }

                    // The same test as the tab's: no data, or no ID in the first four attributes.
                    bool isActive = smartData != null && smartThreshold != null && smartData.Length >= 362 && smartThreshold.Length >= 362 &&
                        (smartData[2] != 0x00 || smartData[14] != 0x00 || smartData[26] != 0x00 || smartData[38] != 0x00);
                    // For an inactive disk all three flags stay false, and the disk is recorded
                    // only as unknown.
                    bool isCritical = false;
                    bool isWarning = false;
                    bool isGeriatric = false;

                    if (isActive)
                    {
                        EvaluateHealth(smartData, smartThreshold, out isCritical, out isWarning, out isGeriatric);
                    }

                    // A new disk's subkey is named after the last segment of its DeviceID; for
                    // example, \\.\PHYSICALDRIVE0 gives PHYSICALDRIVE0.
                    using (RegistryKey diskKey = monitoredDisks.CreateSubKey(diskKeyName ?? devicePath.Substring(devicePath.LastIndexOf('\\') + 1)))
                    {
                        diskKey.SetValue("DevicePath", devicePath);
                        // A missing table is written as a zero-length binary, so both values exist
                        // on every disk subkey and a length of zero means no data.
                        diskKey.SetValue("RawSmartData", smartData ?? new byte[0]);
                        diskKey.SetValue("RawThresholdData", smartThreshold ?? new byte[0]);
                        diskKey.SetValue("IsActive", isActive);
                        diskKey.SetValue("IsDiskCritical", isCritical);
                        diskKey.SetValue("IsDiskWarning", isWarning);
                        diskKey.SetValue("IsDiskGeriatric", isGeriatric);
                        // IsDiskUnknown is always the inverse of IsActive.
                        diskKey.SetValue("IsDiskUnknown", !isActive);
                    }
                }
            }
        }

        /// <summary>
        /// The Ignore* methods differ only in the value name they pass. rawValue is the count
        /// stored, and driveName only appears in the exception text.
        /// </summary>
        public static void IgnoreBadSectors(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredBadSectors", driveName, devicePath, rawValue);
        }

        public static void IgnoreSpinRetries(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredSpinRetries", driveName, devicePath, rawValue);
        }

        public static void IgnoreEndToEndErrors(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredEndToEndErrors", driveName, devicePath, rawValue);
        }

        public static void IgnoreReallocations(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredReallocations", driveName, devicePath, rawValue);
        }

        public static void IgnorePendingSectors(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredPendingSectors", driveName, devicePath, rawValue);
        }

        public static void IgnoreOfflineBadSectors(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredOfflineBadSectors", driveName, devicePath, rawValue);
        }

        public static void IgnoreCrcErrors(string driveName, string devicePath, long rawValue)
        {
            Ignore("IgnoredCrcErrors", driveName, devicePath, rawValue);
        }

        /// <summary>
        /// Stores the raw value being ignored under the disk's subkey; throws when no stored disk
        /// has that DevicePath.
        /// </summary>
        private static void Ignore(string valueName, string driveName, string devicePath, long rawValue)
        {
            // This is opened writable, and is null when no refresh has created the key. That case
            // is handled like an unknown disk.
            using (RegistryKey monitoredDisks = Registry.LocalMachine.OpenSubKey(MonitoredDisksPath, true))
            {
                string diskKeyName = monitoredDisks == null ? null : FindDiskKey(monitoredDisks, devicePath);

                if (diskKeyName == null)
                {
                    throw new InvalidOperationException(" " + driveName + " (" + devicePath + ") is not a monitored disk.");
                }

                using (RegistryKey diskKey = monitoredDisks.OpenSubKey(diskKeyName, true))
                {
                    // The value is stored as a 64-bit QWord and overwrites any earlier value of
                    // the same name.
                    diskKey.SetValue(valueName, rawValue, RegistryValueKind.QWord);
                }
            }
        }

        /// <summary>
        /// Scans linearly: each subkey is opened read-only, and the name of the first whose
        /// DevicePath equals devicePath ignoring case is returned, or null when none does.
        /// </summary>
        private static string FindDiskKey(RegistryKey monitoredDisks, string devicePath)
        {
            foreach (string disk in monitoredDisks.GetSubKeyNames())
            {
                using (RegistryKey diskKey = monitoredDisks.OpenSubKey(disk, false))
                {
                    if (string.Compare(devicePath, (string)diskKey.GetValue("DevicePath"), true) == 0)
                    {
                        return disk;
                    }
                }
            }
            return null;
        }

        private static byte[] GetVendorSpecific(string wmiClass, string instanceName)
        {
            // Queries the whole class on each call, so RefreshDiskInfo makes two full queries per
            // disk. The first instance whose InstanceName matches wins, and null means no match.
            foreach (ManagementObject instance in new ManagementObjectSearcher(@"root\WMI", "select * from " + wmiClass).Get())
            {
                if (string.Compare(instance["InstanceName"].ToString(), instanceName, true) == 0)
                {
                    return (byte[])instance["VendorSpecific"];
                }
            }
            return null;
        }

        /// <summary>
        /// The rules the console tab applies to the same tables: per attribute as in
        /// PopulateSmartInfo, then counters and temperature as in PostProcessAndUpdateDiskHealth.
        /// </summary>
        private static void EvaluateHealth(byte[] smartData, byte[] smartThreshold, out bool isCritical, out bool isWarning, out bool isGeriatric)
        {
            isCritical = false;
            isWarning = false;
            isGeriatric = false;

            int badSectors = 0, endToEndErrors = 0, reallocations = 0, pendingSectors = 0, uncorrectableSectors = 0, spinRetries = 0, crcErrors = 0, temperature = 0;

            // Attribute slots start at byte 2 and are 12 bytes each, 30 at most (2 + 12 * 30 =
            // 362, the length RefreshDiskInfo checks). A slot whose ID byte is zero ends the walk.
            for (int offset = 2; offset < 2 + 12 * 30 && smartData[offset] != 0; offset += 12)
            {
                int id = smartData[offset];
                int value = smartData[offset + 3];
                // The threshold table is read at the same slot offset, with the threshold in the
                // byte after the ID. This relies on both tables listing attributes in the same
                // order.
                int threshold = smartThreshold[offset + 1];
                long raw = 0;

                // Bytes +5 to +10 form a 48-bit little-endian raw value, built from the high byte
                // down. For example, +5 = 0x34 and +6 = 0x12 with the rest zero gives 0x1234 =
                // 4660.
                for (int ixRaw = 10; ixRaw >= 5; ixRaw--)
                {
                    raw = (raw << 8) | smartData[offset + ixRaw];
                }

                // Counters keep only the low 16 bits, while spin retries and CRC errors take the
                // whole raw value.
                int low16 = (int)(raw & 0xFFFF);
                bool isCounted = id == 5 || id == 10 || id == 184 || id == 196 || id == 197 || id == 198;

                // The cases are exclusive and checked in order. Threshold 0 with value 0 is
                // geriatric. With threshold 36, value 35 is critical and value 36 is a warning. A
                // counted ID with non-zero low16 warns only when neither earlier case matched.
                if (threshold == 0 && value == 0)
                {
                    isGeriatric = true;
                }
                else if (threshold > 0 && value < threshold)
                {
                    isCritical = true;
                }
                else if ((threshold > 0 && value == threshold) || (isCounted && low16 != 0))
                {
                    isWarning = true;
                }

                switch (id)
                {
                    case 5: badSectors = low16; break;
                    case 10: spinRetries = (int)raw; break;
                    case 184: endToEndErrors = low16; break;
                    case 196: reallocations = low16; break;
                    case 197: pendingSectors = low16; break;
                    case 198: uncorrectableSectors = low16; break;
                    case 199: crcErrors = (int)raw; break;
                    case 194:
                    case 231:
                        // The first temperature attribute, 194 or 231, with a non-zero low byte
                        // sets the temperature; later ones are ignored.
                        if (temperature == 0)
                        {
                            temperature = (int)(raw & 0xFF);
                        }
                        break;
                }
            }

            // These are the defaults in degrees Celsius, used when the Configuration key or a
            // value is absent.
            int criticalTemperature = 65, overheatedTemperature = 55, hotTemperature = 50;
            bool ignoreHot = false;

            // Left open: under Mono, closing a key closes every open key of the same name, and the
            // console tab keeps the Configuration key open.
            RegistryKey configuration = Registry.LocalMachine.OpenSubKey(ConfigurationPath, false);

            if (configuration != null)
            {
                // The "as int?" cast yields null for a missing value or one not stored as a DWORD,
                // so the default is kept.
                criticalTemperature = configuration.GetValue("CriticalTempThreshold") as int? ?? criticalTemperature;
                overheatedTemperature = configuration.GetValue("OverheatedTempThreshold") as int? ?? overheatedTemperature;
                hotTemperature = configuration.GetValue("HotTempThreshold") as int? ?? hotTemperature;
                // A missing or unparsable IgnoreHot leaves ignoreHot false, because TryParse sets
                // its out value to false on failure.
                bool.TryParse(configuration.GetValue("IgnoreHot") as string, out ignoreHot);
            }

            // Raw counts escalate on their own even when every value is above its threshold; for
            // example, 50 bad sectors or 8 spin retries make the disk critical.
            isCritical |= temperature >= criticalTemperature || badSectors >= 50 || endToEndErrors > 5 || reallocations >= 50 ||
                pendingSectors >= 30 || uncorrectableSectors >= 50 || spinRetries >= 8;
            // With the defaults, a disk at 52 degrees is a warning unless IgnoreHot is true, and
            // at 55 or more it is a warning regardless.
            isWarning |= temperature >= overheatedTemperature || (temperature >= hotTemperature && ignoreHot == false) ||
                badSectors > 0 || endToEndErrors > 0 || reallocations > 0 || pendingSectors > 0 || uncorrectableSectors > 0 ||
                spinRetries >= 3 || crcErrors > 50;
        }
    }
}
