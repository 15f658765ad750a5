/*
 * Provides the console tab: a label, a 32x32 image and one SmartDiskInfo control, created once per
 * extender and returned from TabControl on every call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.HomeServer.Common.Client;

namespace Microsoft.HomeServer.HomeServerConsoleTab
{
    /// <summary>
    /// The add-in's tab class: the console creates it and shows TabControl under TabText.
    /// </summary>
    public class HomeServerTabExtender : IConsoleTab
    {
        private SmartDiskInfo tabControl;

        public HomeServerTabExtender()
        {
            tabControl = new SmartDiskInfo();
            // The toolbar's fifth button is wired here rather than inside the control, so settings
            // open only through this extender.
            tabControl.consoleToolBarButton5.Click += new EventHandler(this.consoleToolBarButton5_Click);
        }

        public string TabText
        {
            get { return Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.ApplicationTitle; }
        }

        public Bitmap TabImage
        {
            get { return Microsoft.HomeServer.HomeServerConsoleTab.Properties.Resources.DiskHeartbeat32x32; }
        }

        public Control TabControl
        {
            get { return tabControl; }
        }

        /// <summary>
        /// ShowDialog blocks until the settings dialog closes; nothing is read back from it here.
        /// </summary>
        private void consoleToolBarButton5_Click(object sender, EventArgs e)
        {
            SettingsDialog settings = new SettingsDialog();
            settings.ShowDialog();
        }
    }
}
