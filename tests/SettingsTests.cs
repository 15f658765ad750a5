/*
 * Drives the Settings dialog from the console tab and checks two things: that saved values reach
 * both the stored configuration and the tab's next redraw, and that a cancelled dialog changes
 * nothing. Change builds the handler for each dialog that Ui.AnswerWith intercepts; the handler
 * sets one control, clicks OK or Cancel and returns that result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyvaLorSoftware.HomeServer.HomeServerSMARTService.Enumerator;
using Xunit;

namespace Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly ConsoleTabTests tabs = new ConsoleTabTests();

        public void Dispose()
        {
            tabs.Dispose();
        }

        private static Func<Form, DialogResult> Change(string control, object value, DialogResult answer)
        {
            return form =>
            {
                // Only the form's direct children are searched, and Single fails if the name is
                // missing or repeated.
                Control found = form.Controls.Find(control, false).Single();
                // The value is unboxed as int or bool to match the control type, so a value of the
                // wrong type throws InvalidCastException.
                if (found is NumericUpDown)
                {
                    ((NumericUpDown)found).Value = (int)value;
                }
                else if (found is RadioButton)
                {
                    ((RadioButton)found).Checked = (bool)value;
                }
                else
                {
                    ((CheckBox)found).Checked = (bool)value;
                }
                ((Button)form.Controls[answer == DialogResult.OK ? "buttonOk" : "buttonCancel"]).PerformClick();
                return answer;
            };
        }

        [Fact]
        public void SettingsSavesWhatTheTabShowsNextAndCancelKeepsTheStoredValues()
        {
            new Machine().Disk(0, "Disk", Machine.Attribute(194, 100, 41, 0)).Disk(1, "Other");
            DiskEnumerator.RefreshDiskInfo(true, true, false);
            Control tab = tabs.Open();
            ListView disks = ConsoleTabTests.List(tab, "listViewPhysicalDisks");
            Assert.Equal("Temperature: 41 °C", ConsoleTabTests.Row(tab, "labelTemperature"));

            // Each change runs in its own dialog opened from button 5, so earlier saves are
            // already stored when the next dialog opens.
            Ui.AnswerWith(() => ConsoleTabTests.Button(tab, 5).PerformClick(), Change("radioButtonFahrenheit", true, DialogResult.OK));
            Ui.AnswerWith(() => ConsoleTabTests.Button(tab, 5).PerformClick(), Change("numericUpDownWarm", 40, DialogResult.OK));
            Ui.AnswerWith(() => ConsoleTabTests.Button(tab, 5).PerformClick(), Change("checkBoxPreserveOnUninstall", false, DialogResult.OK));
            // This change to 30 is cancelled, so CriticalTempThreshold stays at 65 below.
            Ui.AnswerWith(() => ConsoleTabTests.Button(tab, 5).PerformClick(), Change("numericUpDownCritical", 30, DialogResult.Cancel));
            // Selecting the other disk and then switching back makes the tab redraw disk 0 with
            // the saved settings.
            disks.Items[1].Selected = true;
            disks.Items[0].Selected = true;

            // 41 °C is 105.8 °F, shown truncated; with Warm lowered to 40, the temperature row at
            // 41 turns Warm.
            Assert.Equal("Temperature: 105 °F", ConsoleTabTests.Row(tab, "labelTemperature"));
            Assert.Equal("Warm", ConsoleTabTests.Cell(tab, "listViewSmartDetails", "194", 10));
            Assert.Equal("F", Machine.Value("Configuration", "TemperaturePreference"));
            Assert.Equal(40, Machine.Value("Configuration", "WarmTempThreshold"));
            Assert.Equal(65, Machine.Value("Configuration", "CriticalTempThreshold"));
            Assert.Equal("False", Machine.Value("Configuration", "PreserveOnUninstall"));
        }
    }
}
