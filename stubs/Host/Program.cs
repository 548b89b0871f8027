// Stand-in host program: does AutoCAD's part for the plug-in. It loads the plug-in from its path as
// NETLOAD does, creates and initializes each IExtensionApplication in it, opens each drawing as a
// document (the last one active), then runs the commands typed on standard input:
// a [CommandMethod] name, OPEN <drawing>, or QUIT. The end of input also quits.
//   mono Host.exe <path of BelneNor.dll> [drawing ...]
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;

namespace AcadStubHost
{
    public class Host
    {
        private readonly List<IExtensionApplication> applications = new List<IExtensionApplication>();
        private readonly Dictionary<string, MethodInfo> commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);

        public void Load(string pluginPath)
        {
            Assembly plugin = Assembly.LoadFrom(pluginPath);
            foreach (Type type in plugin.GetTypes())
            {
                if (typeof(IExtensionApplication).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    IExtensionApplication app = (IExtensionApplication)Activator.CreateInstance(type);
                    app.Initialize();
                    applications.Add(app);
                }
                foreach (MethodInfo method in type.GetMethods())
                {
                    foreach (CommandMethodAttribute cmd in method.GetCustomAttributes(typeof(CommandMethodAttribute), false))
                    {
                        commands[cmd.GlobalName] = method;
                    }
                }
            }
        }

        public void Open(string drawing)
        {
            Application.DocumentManager.Open(drawing, false);
        }

        /// <summary>
        /// Runs one typed line; false once the host should quit.
        /// </summary>
        public bool Run(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            MethodInfo method;
            if (words[0].Equals("QUIT", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                if (words[0].Equals("OPEN", StringComparison.OrdinalIgnoreCase) && words.Length > 1)
                {
                    Open(words[1].Trim());
                }
                else if (commands.TryGetValue(words[0], out method))
                {
                    method.Invoke(method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType), null);
                }
                else if (words[0].Length > 0)
                {
                    Console.WriteLine("Unknown command \"" + words[0] + "\".");
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("\n" + (ex is TargetInvocationException ? ex.InnerException : ex).Message);
            }
            // Lets Windows Forms finish its pending work, so that a window the command closed
            // goes from the screen while the host waits for the next line.
            System.Windows.Forms.Application.DoEvents();
            return true;
        }

        public void Terminate()
        {
            applications.ForEach(a => a.Terminate());
        }

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: mono Host.exe <plug-in dll> [drawing ...]");
                return 2;
            }
            Host host = new Host();
            host.Load(args[0]);
            foreach (string drawing in args.Skip(1))
            {
                host.Open(drawing);
            }
            string line;
            do
            {
                Console.Write("\nCommand: ");
                line = Console.ReadLine();
            }
            while (line != null && host.Run(line));
            host.Terminate();
            return 0;
        }
    }
}
