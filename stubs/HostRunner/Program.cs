// Stand-in for the CAD host program (see CommandLine.cs): mono HostRunner.exe [--drawing file] plugin.dll ...
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CadApplication = HostMgd.ApplicationServices.Application;
using HostStub;

namespace HostRunner
{
    static class Program
    {
        static volatile bool inputEnded;
        static bool busy;
        static bool exiting;

        [STAThread]
        static int Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            CommandLine commandLine = new CommandLine();
            Form main = CadApplication.MainWindow.Form;
            IntPtr handle = main.Handle;
            // Editor prompts take the next line typed, while the windows stay responsive.
            Io.ReadLine = () =>
            {
                while (!commandLine.HasInput && !inputEnded)
                {
                    System.Windows.Forms.Application.DoEvents();
                    Thread.Sleep(10);
                }
                string line = commandLine.Take();
                if (line != null) Io.Out(line);
                return line;
            };
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--drawing") CadApplication.DocumentManager.Add(Path.GetFullPath(args[++i]));
                else commandLine.Load(Assembly.LoadFrom(Path.GetFullPath(args[i])));
            }
            Thread reader = new Thread(() =>
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) commandLine.Type(line);
                inputEnded = true;
            }) { IsBackground = true };
            reader.Start();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                if (busy) return;
                busy = true;
                try
                {
                    string line = commandLine.Take();
                    if (line != null) commandLine.Run(line);
                    else if (inputEnded) { exiting = true; System.Windows.Forms.Application.ExitThread(); }
                }
                finally { busy = false; }
            };
            timer.Start();
            // A dialog started by its own Application.Run (the geology bridges) ends the host's loop too when it
            // closes (Mono): the host's loop goes on until the input ends.
            do System.Windows.Forms.Application.Run(); while (!exiting);
            commandLine.Terminate();
            return 0;
        }
    }
}
