// Stand-in for InstallUtil: creates the program's installers ([RunInstaller(true)]), gives each a Context
// whose assemblypath is the program, and calls Install and then Commit.
// Usage: InstallUtil.exe <program.exe>
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;

namespace InstallUtil
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string program = Path.GetFullPath(args[0]);
            foreach (Type type in Assembly.LoadFrom(program).GetTypes().Where(t => typeof(Installer).IsAssignableFrom(t)
                && t.GetCustomAttributes(typeof(RunInstallerAttribute), false).Cast<RunInstallerAttribute>().Any(a => a.RunInstaller)))
            {
                Installer installer = (Installer)Activator.CreateInstance(type);
                // set directly: Mono's InstallContext lowercases the values of a command line
                installer.Context = new InstallContext();
                installer.Context.Parameters["assemblypath"] = program;
                IDictionary state = new Hashtable();
                installer.Install(state);
                installer.Commit(state);
                Console.WriteLine(type.FullName + " installed");
            }
        }
    }
}
