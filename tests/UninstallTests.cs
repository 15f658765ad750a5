/*
 * Runs the uninstall custom action in a separate mono process against a throwaway registry and
 * checks whether the product's settings survive. Uninstall builds that registry, starts the host,
 * requires exit code 0 and reports whether the product folder still exists. The tests vary only
 * the stored PreserveOnUninstall value and whether anything is stored.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the uninstall custom action in the uninstall host, each run on a registry folder of
    /// its own, written in Mono's registry format.
    /// </summary>
    public class UninstallTests
    {
        private static bool Uninstall(string preserveOnUninstall, bool stored = true)
        {
            // The random folder name gives each run a registry of its own.
            string folder = Path.Combine(Path.GetTempPath(), "hss-uninstall-" + Path.GetRandomFileName());
            string product = Path.Combine(folder, "LocalMachine", "software", "cyvalor software", "homeserversmart");
            // When nothing is stored, only the empty root is created, so the product folder can
            // exist afterwards only if it was stored.
            Directory.CreateDirectory(stored ? Path.Combine(product, "configuration") : folder);
            if (stored)
            {
                File.WriteAllText(Path.Combine(product, "configuration", "values.xml"), preserveOnUninstall == null ? "<values/>"
                    : "<values><value name=\"PreserveOnUninstall\" type=\"string\">" + preserveOnUninstall + "</value></values>");
            }

            string bin = System.AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "UninstallHost.exe") + "\" \"" + Path.Combine(bin, "RemoveRegistryCustomAction.dll") + "\"") { UseShellExecute = false };
            // Mono reads its registry from MONO_REGISTRY_PATH, so the host sees only the temporary
            // folder.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = folder;
            using (Process host = Process.Start(start))
            {
                host.WaitForExit();
                Assert.Equal(0, host.ExitCode);
            }
            // True means the settings were kept.
            return Directory.Exists(product);
        }

        [Fact]
        public void UninstallRemovesTheSettingsWhenPreserveOnUninstallIsFalse()
        {
            Assert.False(Uninstall("False"));
        }

        [Fact]
        public void UninstallLeavesNoSettingsBehindWhereNoneWereStored()
        {
            Assert.False(Uninstall(null, false));
        }

        /// <summary>
        /// Only False removes the settings; True, a missing value and a non-boolean string all keep
        /// them.
        /// </summary>
        [Theory]
        [InlineData("True")]
        [InlineData(null)]
        [InlineData("keep")]
        public void UninstallKeepsTheSettingsWhenPreserveOnUninstallIsTrueMissingOrNotABoolean(string preserveOnUninstall)
        {
            Assert.True(Uninstall(preserveOnUninstall));
        }
    }
}
