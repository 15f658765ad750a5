// Stand-in for the Windows Installer running an uninstall custom action.
// Mono's installutil.exe /uninstall calls Install instead of Uninstall, and its
// AssemblyInstaller and ManagedInstallerClass do not run installers at all, so
// this loads the given assembly and calls Uninstall on each [RunInstaller(true)]
// Installer in it, as the host does on removal.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace UninstallHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("Usage: UninstallHost.exe ASSEMBLY");
                return 1;
            }

            foreach (Type type in Assembly.LoadFrom(args[0]).GetTypes())
            {
                var runInstaller = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                if (type.IsSubclassOf(typeof(Installer)) && runInstaller != null && runInstaller.RunInstaller)
                {
                    Console.WriteLine("Uninstall: " + type.FullName);
                    ((Installer)Activator.CreateInstance(type)).Uninstall(new Hashtable());
                }
            }
            return 0;
        }
    }
}
