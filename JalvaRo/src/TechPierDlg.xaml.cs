/*
 * Code-behind for the window that holds the settings for creating a pier. The binder bnd is built
 * after the XAML controls and takes every event: Loaded, LostFocus, OK, Cancel and the picket
 * button. The picket handler sits outside the event-handler region but forwards the same way,
 * through OnTempClose.
 */
namespace JalvaRo
{
    /// <summary>
    /// <c>TechPierDlg</c> -
    /// визуальные настройки параметров для создания опоры
    /// </summary>
    public partial class TechPierDlg : System.Windows.Window
    {

        public WpfExt.SplitWpfBindObject bnd;

        public TechPierDlg()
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

        /// <summary>
        /// The picket button is passed as sender, so OnTempClose knows which control triggered it.
        /// </summary>
        private void piketButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
