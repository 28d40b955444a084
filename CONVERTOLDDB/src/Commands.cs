/*
 * Registers the ConvertOldDB command, which shows MainForm as a modal dialog in the host
 * application and does nothing more.
 */
using Teigha.Runtime;
using HostMgd.ApplicationServices;

using System.Windows.Forms;

namespace CONVERTOLDDB
{
    public class Commands
    {
        public Commands()
        {
        }

        [CommandMethod("ConvertOldDB")]
        public static void ConvertOldDB()
        {
            HostMgd.ApplicationServices.Application.ShowModalDialog(new MainForm());

        }

    }
}
