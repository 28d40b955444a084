/*
 * Passes this dialog's load, lost-focus, OK, Cancel and locate events to a SplitWpfBindObject
 * created over the window, and keeps no state of its own.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TrenchTableIgeAndCategoryDlg.xaml
    /// </summary>
    public partial class TrenchTableIgeAndCategoryDlg : Window
    {
        /// <summary>
        /// Set once in the constructor after InitializeComponent. Every handler below dereferences
        /// it, so replacing it with null would break them.
        /// </summary>
        public SplitWpfBindObject bnd;

        public TrenchTableIgeAndCategoryDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            // Unlike OK and Cancel, the locate button goes to OnTempClose and hands over the
            // clicked button as sender.
            bnd.OnTempClose(sender);
        }
    }
}
