/*
 * Code-behind for the window that sets the altitude of a crossing pipe. Each handler forwards to
 * the binder bnd, which is created right after the XAML controls are built. The select button goes
 * through OnTempClose rather than OK or Cancel.
 */
using System.Windows;

namespace JalvaRo
{
    /// <summary>
    /// <c>class TechCrossTubeAltitudeDlg</c> -
    /// визуальные настройки отметки трубы перехода
    /// </summary>
    public partial class TechCrossTubeAltitudeDlg : System.Windows.Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechCrossTubeAltitudeDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
            
        }

        #region EventHandlers
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnCancel();
        }
        #endregion

        private void select_Click(object sender, RoutedEventArgs e)
        {
            // This uses this.bnd, the same binder the other handlers reach without the qualifier,
            // and passes the clicked control as sender.
            this.bnd.OnTempClose(sender);
        }
    }
}
