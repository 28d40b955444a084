/*
 * Starts the application: the second command-line argument, when given, is taken as a folder path
 * and passed to MainForm; otherwise MainForm gets an empty string.
 */
using System;
using System.Windows.Forms;

namespace SggCreator
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string path = "";
            if (args.Length > 1)
            {
                path = args[1];
                // A trailing quote is swapped for a backslash, so C:\data" becomes C:\data\.
                if (path[path.Length - 1].Equals('"'))
                {
                    path = path.Substring(0, path.Length - 1);
                    path += "\\";
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(path));
        }
    }
}
