// Stand-in for the Windows installer host (InstallUtil or an installer package's custom action),
// which can't run here: it does the host's part and no more.
// Usage: AssetInstallerExample.exe <sourceDir> <targetDir> [--uninstall]
using System;
using System.Collections;
using System.Configuration.Install;

namespace AssetInstallerExample
{
    class Program
    {
        // OnBeforeUninstall is protected; .NET's Installer.Uninstall calls it, Mono's doesn't.
        class Host : AssetInstaller.AssetInstaller
        {
            public void RunUninstall(IDictionary savedState)
            {
                OnBeforeUninstall(savedState);
                Uninstall(savedState);
            }
        }

        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AssetInstallerExample <sourceDir> <targetDir> [--uninstall]");
                return 2;
            }
            var installer = new Host { Context = new InstallContext() };
            installer.Context.Parameters["sourceDir"] = args[0];
            installer.Context.Parameters["targetDir"] = args[1];
            var state = new Hashtable();
            installer.Install(state);
            Console.WriteLine("Installed into " + state["targetDir"]);
            if (args.Length > 2 && args[2] == "--uninstall")
            {
                installer.RunUninstall(state);
                Console.WriteLine("Uninstalled from " + state["targetDir"]);
            }
            return 0;
        }
    }
}
