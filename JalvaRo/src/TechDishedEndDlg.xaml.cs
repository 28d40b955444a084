/*
 * Code-behind for the window that holds the settings for creating a dished end. The constructor
 * creates bnd after InitializeComponent, and every handler forwards to it. Because of this, bnd
 * must exist before Loaded fires. The location button calls OnTempClose with itself as sender.
 */
using System.Windows.Controls.Primitives;

namespace JalvaRo
{
    /// <summary>
    /// <c>class TechDishedEndDlg</c> -
    /// визуальные настройки параметров для создания днища
    /// </summary>
    public partial class TechDishedEndDlg : System.Windows.Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechDishedEndDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        #region EventHandlers
        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        /// <summary>
        /// The routed event args are forwarded as they are; this handler does no filtering of its
        /// own.
        /// </summary>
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

        private void locatButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        #endregion
    }
}
