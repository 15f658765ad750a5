using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// Edits the values under the Configuration key that the tab, the service and the uninstaller
    /// read, with the names and value types SmartDiskInfo.SaveData uses. A missing value shows the
    /// default of SmartDiskInfo.SetDefaults; only OK writes.
    /// </summary>
    public partial class SettingsDialog : Form
    {
        private const string ConfigurationPath = @"SOFTWARE\CyvaLor Software\HomeServerSMART\Configuration";

        public SettingsDialog()
        {
            InitializeComponent();

            this.radioButtonCelsius.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SettingsDegreesC;
            this.radioButtonFahrenheit.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SettingsDegreesF;
            this.radioButtonKelvin.Text = Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.SettingsDegreesK;

            // The keys are left open: under Mono, closing a key closes every open key of the same
            // name, and the tab keeps its Configuration key open.
            RegistryKey configurationKey = Registry.LocalMachine.OpenSubKey(ConfigurationPath, false);

            string temperaturePreference = (configurationKey == null ? null : configurationKey.GetValue("TemperaturePreference")) as string;

            this.radioButtonFahrenheit.Checked = temperaturePreference == "F";
            this.radioButtonKelvin.Checked = temperaturePreference == "K";
            this.radioButtonCelsius.Checked = !this.radioButtonFahrenheit.Checked && !this.radioButtonKelvin.Checked;

            this.numericUpDownCritical.Value = ReadInt(configurationKey, "CriticalTempThreshold", 65);
            this.numericUpDownOverheated.Value = ReadInt(configurationKey, "OverheatedTempThreshold", 55);
            this.numericUpDownHot.Value = ReadInt(configurationKey, "HotTempThreshold", 50);
            this.numericUpDownWarm.Value = ReadInt(configurationKey, "WarmTempThreshold", 42);
            this.checkBoxIgnoreHot.Checked = ReadBool(configurationKey, "IgnoreHot", false);
            this.checkBoxIgnoreWarm.Checked = ReadBool(configurationKey, "IgnoreWarm", false);
            this.checkBoxFallbackToWmi.Checked = ReadBool(configurationKey, "FallbackToWmi", true);
            this.checkBoxSiIAdvanced.Checked = ReadBool(configurationKey, "SiIAdvanced", false);
            // The uninstaller keeps the settings when this value is missing.
            this.checkBoxPreserveOnUninstall.Checked = ReadBool(configurationKey, "PreserveOnUninstall", true);
        }

        private static int ReadInt(RegistryKey configurationKey, string name, int defaultValue)
        {
            return (configurationKey == null ? null : configurationKey.GetValue(name)) as int? ?? defaultValue;
        }

        private static bool ReadBool(RegistryKey configurationKey, string name, bool defaultValue)
        {
            bool value;
            return bool.TryParse((configurationKey == null ? null : configurationKey.GetValue(name)) as string, out value) ? value : defaultValue;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            RegistryKey configurationKey = Registry.LocalMachine.CreateSubKey(ConfigurationPath);

            configurationKey.SetValue("TemperaturePreference", this.radioButtonFahrenheit.Checked ? "F" : this.radioButtonKelvin.Checked ? "K" : "C");
            configurationKey.SetValue("CriticalTempThreshold", (int)this.numericUpDownCritical.Value);
            configurationKey.SetValue("OverheatedTempThreshold", (int)this.numericUpDownOverheated.Value);
            configurationKey.SetValue("HotTempThreshold", (int)this.numericUpDownHot.Value);
            configurationKey.SetValue("WarmTempThreshold", (int)this.numericUpDownWarm.Value);
            // Booleans are stored as "True"/"False" strings, as SaveData stores them.
            configurationKey.SetValue("IgnoreHot", this.checkBoxIgnoreHot.Checked);
            configurationKey.SetValue("IgnoreWarm", this.checkBoxIgnoreWarm.Checked);
            configurationKey.SetValue("FallbackToWmi", this.checkBoxFallbackToWmi.Checked);
            configurationKey.SetValue("SiIAdvanced", this.checkBoxSiIAdvanced.Checked);
            configurationKey.SetValue("PreserveOnUninstall", this.checkBoxPreserveOnUninstall.Checked);
            configurationKey.Flush();
        }
    }
}
