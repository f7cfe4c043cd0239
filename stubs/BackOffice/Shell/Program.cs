// Stand-in for the back-office host (not rebuilt here): loads the INavBarPlugin plug-ins of the assembly named on the command line.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brarovo.BackApi.Core.Plugin;

namespace Brarovo.BackOffice.Shell
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Brarovo.BackOffice.Shell.exe <plug-in assembly>");
                Environment.Exit(2);
            }

            var plugins = Assembly.LoadFrom(Path.GetFullPath(args[0])).GetTypes()
                .Where(t => typeof(INavBarPlugin).IsAssignableFrom(t) && !t.IsAbstract)
                .Select(t => (INavBarPlugin)Activator.CreateInstance(t))
                .ToList();

            Application.EnableVisualStyles();
            Application.Run(new ShellForm(plugins));
        }
    }
}
