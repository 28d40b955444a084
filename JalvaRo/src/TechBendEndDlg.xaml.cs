/*
 * Code-behind for the WPF window that holds the settings for creating an end bend. It adds no
 * logic of its own: the constructor creates the binder object bnd, and the Loaded, LostFocus, OK
 * and Cancel handlers each forward to the matching bnd method.
 */
using System.Windows.Controls.Primitives;

namespace JalvaRo
{
    /// <summary>
    /// <c>class TechBendEndDlg</c> -
    /// визуальные настройки параметров для создания концевого отвода
    /// </summary>
    public partial class TechBendEndDlg : System.Windows.Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechBendEndDlg()
        {
            InitializeComponent();
            // The binder is created after InitializeComponent, so it receives the window with its
            // XAML controls already built.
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
    }
}
