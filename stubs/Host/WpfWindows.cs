// Stand-in for the CAD host's HostMgd.ApplicationServices.Application.ShowModalWindow: WPF does not run under Mono,
// so a WPF window is reported ("[wpf] <type>"), not shown. Kept in its own file: only this member needs
// PresentationFramework, and it is loaded only when a WPF window is handed in.
using HostStub;

namespace HostMgd.ApplicationServices
{
    public sealed partial class Application
    {
        /// <summary>Reports the window and returns false, as a window closed without OK.</summary>
        public static bool? ShowModalWindow(System.Windows.Window formToShow)
        {
            Io.Out("[wpf] " + formToShow.GetType().FullName);
            return false;
        }
    }
}
