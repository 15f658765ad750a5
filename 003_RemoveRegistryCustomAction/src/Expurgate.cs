using System.Configuration.Install;
using System.Collections;
using System.ComponentModel;
using System;

namespace RemoveRegistryCustomAction
{
	/// <summary>
	/// Lets installer tools find this class and run it during removal.
	/// </summary>
	[RunInstaller(true)]
	public class Expurgate : Installer
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		public Expurgate()
		{
			// This call is required by the Designer.
			InitializeComponent();
		}

		// Util: Delete subkey and any child subkeys
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand)]
		public override void Uninstall(IDictionary savedState)
		{
			Microsoft.Win32.RegistryKey softwareRegistry = null;
			Microsoft.Win32.RegistryKey configRegistry = null;
			try
			{
				Microsoft.Win32.RegistryKey localMachineRegistry = Microsoft.Win32.Registry.LocalMachine;

				// Opened, not created, so nothing is left behind where the settings are absent.
				softwareRegistry = localMachineRegistry.OpenSubKey(@"SOFTWARE\CyvaLor Software\HomeServerSMART");
				configRegistry = softwareRegistry.OpenSubKey("Configuration");

				bool preserveOnUninstall = true;
				// A missing value, or text other than True or False, makes Parse throw, so the
				// catch skips the deletion and the settings are kept.
				preserveOnUninstall = Boolean.Parse((string)configRegistry.GetValue("PreserveOnUninstall"));

				if (!preserveOnUninstall)
				{
					configRegistry.Close();
					softwareRegistry.Close();
					// Reopens the parent with write access, which DeleteSubKeyTree needs. The
					// child handles are closed first.
					softwareRegistry = localMachineRegistry.OpenSubKey(@"SOFTWARE\CyvaLor Software", true);

					softwareRegistry.DeleteSubKeyTree("HomeServerSMART");
					softwareRegistry.Close();
				}
				else
				{
					configRegistry.Close();
					softwareRegistry.Close();
				}
			}
			catch
			{
				// Ignore errors.  this allows a partial uninstall if the registry key doesn't exist.
				if (configRegistry != null)
				{
					configRegistry.Close();
				}
				if (softwareRegistry != null)
				{
					softwareRegistry.Close();
				}
			}

			// Do MSI's uninstall
			base.Uninstall(savedState);
		}
	}
}
