/*
 * Code-behind for the window that holds the settings for creating a group of piers. It follows the
 * same pattern as the single-pier window. The binder bnd, created after InitializeComponent,
 * receives the load, focus-loss, OK and Cancel events, and the location button goes to OnTempClose
 * with itself as sender.
 */
namespace JalvaRo
{
    /// <summary>
    /// <c>TechPierGroupDlg</c> -
    /// визуальные настройки параметров для создания группы опор
    /// </summary>
    public partial class TechPierGroupDlg : System.Windows.Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechPierGroupDlg()
        {
            InitializeComponent();
            // Built only after InitializeComponent, so the binder is handed a window whose
            // controls already exist.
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

        private void locatButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        #endregion
    }
}
