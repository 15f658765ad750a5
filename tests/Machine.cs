using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A machine for one test: its own registry folder (MONO_REGISTRY_PATH, which Mono reads once a
    /// process, so the folder is the test run's and each test starts it empty) and its own WMI
    /// stand-in file.
    /// </summary>
    public class Machine
    {
        public const string ProductKey = @"SOFTWARE\CyvaLor Software\HomeServerSMART";
        private readonly StringBuilder instances = new StringBuilder();

        static Machine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "hss-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
        }

        /// <summary>
        /// Empties the product's keys. Keys are not deleted or closed: under Mono that would break
        /// the keys earlier tabs of this process still hold open for the same names.
        /// </summary>
        public Machine()
        {
            RegistryKey product = Registry.LocalMachine.CreateSubKey(ProductKey);
            product.DeleteSubKeyTree("MonitoredDisks", false);
            RegistryKey configuration = product.CreateSubKey("Configuration");
            foreach (string value in configuration.GetValueNames())
            {
                configuration.DeleteValue(value);
            }
            configuration.Flush();
            File = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("WMI_STANDIN_DATA", File);
            Write();
        }

        public string File { get; private set; }

        /// <summary>Adds a disk; with attributes, WMI also gives its SMART tables.</summary>
        public Machine Disk(int index, string model, params int[][] attributes)
        {
            string pnp = "IDE\\DISK" + index + "\\0";
            Instance("Win32_DiskDrive", "DeviceID", @"\\.\PHYSICALDRIVE" + index, "Model", model, "PNPDeviceID", pnp,
                "Size", "500105249280", "BytesPerSector|UInt32", "512", "TotalCylinders|UInt64", "60801", "TotalHeads|UInt32", "255",
                "TotalSectors|UInt64", "976768065", "TotalTracks|UInt64", "15504255", "TracksPerCylinder|UInt32", "255");
            if (attributes.Length > 0)
            {
                byte[] data = new byte[512], thresholds = new byte[512];
                for (int i = 0; i < attributes.Length; i++)
                {
                    // { id, value, raw, threshold }
                    int offset = 2 + 12 * i;
                    data[offset] = thresholds[offset] = (byte)attributes[i][0];
                    data[offset + 1] = 0x03;
                    data[offset + 3] = data[offset + 4] = (byte)attributes[i][1];
                    for (int b = 0; b < 4; b++)
                    {
                        data[offset + 5 + b] = (byte)(attributes[i][2] >> (8 * b));
                    }
                    thresholds[offset + 1] = (byte)attributes[i][3];
                }
                Instance("MSStorageDriver_FailurePredictData", "InstanceName", pnp + "_0", "VendorSpecific|Byte[]", Hex(data));
                Instance("MSStorageDriver_FailurePredictThresholds", "InstanceName", pnp + "_0", "VendorSpecific|Byte[]", Hex(thresholds));
            }
            return this;
        }

        public Machine Service(string state)
        {
            return Instance("Win32_Service", "Name", "dnhsSmart", "State", state);
        }

        public Machine Instance(string wmiClass, params string[] properties)
        {
            instances.Append("<instance class=\"" + wmiClass + "\">");
            for (int i = 0; i < properties.Length; i += 2)
            {
                string[] nameType = properties[i].Split('|');
                instances.Append("<property name=\"" + nameType[0] + "\"" + (nameType.Length > 1 ? " type=\"" + nameType[1] + "\"" : "") + ">"
                    + System.Security.SecurityElement.Escape(properties[i + 1]) + "</property>");
            }
            instances.Append("</instance>");
            Write();
            return this;
        }

        public static int[] Attribute(int id, int value, int raw, int threshold)
        {
            return new[] { id, value, raw, threshold };
        }

        public static object Value(string subKey, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ProductKey + "\\" + subKey, false))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public static void Set(string name, object value)
        {
            RegistryKey configuration = Registry.LocalMachine.CreateSubKey(ProductKey + "\\Configuration");
            configuration.SetValue(name, value);
            configuration.Flush();
        }

        private void Write()
        {
            System.IO.File.WriteAllText(File, "<machine>" + instances + "</machine>");
        }

        private static string Hex(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }

    /// <summary>
    /// Runs the UI on the test's thread: pumps messages, and answers the modal dialogs that a step
    /// opens, recording what each showed.
    /// </summary>
    public static class Ui
    {
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs the step; each modal dialog it opens is read, then closed with the next answer
        /// (OK once the answers run out). Returns each dialog's title and texts.
        /// </summary>
        public static List<string> Answer(Action step, params DialogResult[] answers)
        {
            return AnswerWith(step, answers.Select(answer => (Func<Form, DialogResult>)(form => answer)).ToArray());
        }

        public static List<string> AnswerWith(Action step, params Func<Form, DialogResult>[] answers)
        {
            var seen = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // Mono's message box draws its text itself instead of holding it in a label.
                    var message = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    seen.Add(form.Text + ": " + (message != null ? message.GetValue(form) : "") + string.Join(" ", form.Controls.Cast<Control>().Select(Texts)));
                    form.DialogResult = seen.Count <= answers.Length ? answers[seen.Count - 1](form) : DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                step();
            }
            finally
            {
                timer.Dispose();
            }
            return seen;
        }

        public static string Texts(Control control)
        {
            return (control.Text + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Texts))).Trim();
        }
    }
}
