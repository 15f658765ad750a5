// Stand-in for the Windows Home Server Console, which cannot run here: it does
// only the host's part for the disk-health add-in, creating the add-in's tab
// class and showing its control in a window titled with its tab text.
using System;
using System.Windows.Forms;
using Microsoft.HomeServer.Common.Client;
using Microsoft.HomeServer.HomeServerConsoleTab;

namespace HomeServerConsole
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            IConsoleTab tab = new HomeServerTabExtender();

            Form console = new Form();
            console.Text = tab.TabText;
            console.Icon = System.Drawing.Icon.FromHandle(tab.TabImage.GetHicon());
            console.ClientSize = tab.TabControl.Size;
            tab.TabControl.Dock = DockStyle.Fill;
            console.Controls.Add(tab.TabControl);
            // Mono can raise Load while it is still creating the tab's window, before Invoke
            // knows that window's thread, and the tab starts its worker in Load. Both windows
            // are created here first, so the worker's Invoke calls reach this thread.
            IntPtr consoleWindow = console.Handle;
            IntPtr tabWindow = tab.TabControl.Handle;

            Application.Run(console);
        }
    }
}
