/*
 * Starts the Windows Forms application, passing the two required command-line arguments to
 * MainForm in order; with fewer than two it shows a usage message and exits. Also declares the
 * node, parameter and info enums.
 */
using System;
using System.Windows.Forms;

namespace PelnoLin
{
    static class Program
    {
        /// <summary>
        /// PelnoLin.exe templates.xml hatches.pat
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Arguments after the second are ignored; args[0] is taken as the templates file and
            // args[1] as the hatch file.
            if (args.Length < 2)
            {
                MessageBox.Show("PelnoLin.exe <файл шаблонов .xml> <файл штриховок .pat>", "PelnoLin");
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args[0], args[1]));
        }
    }

    public enum NODETYPE
    {
        /// <summary>
        /// Each value is numbered explicitly, so casts to and from int give these fixed numbers.
        /// </summary>
        ROOT_NODE = 0, GROUP_NODE = 1, GRUNT_NODE = 2, PARAM_NODE = 3
    }

    public enum PARAMTYPE
    {
        PARAM_LIST, PARAM_CHECK
    };

    public enum INFOTYPE
    {
        NOGRUNTCODE,
        NOPROPCODE,
        NOPROPVALUECODE,
        COINGRUNTCODE,
        COINPROPCODE,
        COINPROPVALUECODE,
        NOGRUNTHATCH,
        NOHATCHINFILE,
    };
}
