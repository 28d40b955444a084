/*
 * Shows a WPF window modally over the active drawing while holding a lock on that document, then
 * releases the lock and returns WpfExt.Utils.ecNorm whatever way the window closed.
 */
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using HostMgd.ApplicationServices;


namespace JalvaRo {
public class AcadUtils {

    static public int ShowWPFDialog(Window win) {
        DocumentLock Loc = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
        HostMgd.ApplicationServices.Application.ShowModalWindow(win);
        Loc.Dispose();
        return WpfExt.Utils.ecNorm;
    }
}
}
