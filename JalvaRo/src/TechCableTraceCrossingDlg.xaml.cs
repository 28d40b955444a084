/*
 * Code-behind for the window that holds the settings for creating a fibre-optic cable transition.
 * The binder bnd is built after InitializeComponent and receives every handled event. Loading,
 * focus loss, OK and Cancel go to the matching bnd methods. The point-input and polyline-selection
 * buttons both go through OnTempClose.
 */
using WpfExt;
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// <c>class TechCableTraceCrossingDlg</c> -
    /// визуальные настройки параметров для создания перехода ВОК
    /// </summary>
    public partial class TechCableTraceCrossingDlg
    {
        public WpfExt.SplitWpfBindObject bnd;

        public TechCableTraceCrossingDlg()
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

        private void ptsInputButton_Click(object sender, RoutedEventArgs e)
        {
            // The sender is passed on so that a single OnTempClose call can tell the point-input
            // button from the polyline-selection button.
            bnd.OnTempClose(sender);
        }

        private void selectPolyButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
        #endregion
    }
}
