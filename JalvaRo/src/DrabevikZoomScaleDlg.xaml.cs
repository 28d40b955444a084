/*
 * Code-behind for a window whose load, focus-loss, OK and Cancel events are each passed straight
 * to a bind object, created after InitializeComponent so the named controls exist when it is
 * built.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikZoomScaleDlg.xaml
    /// </summary>
    public partial class DrabevikZoomScaleDlg
    {
           public  WpfExt.SplitWpfBindObject bnd;

        public DrabevikZoomScaleDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            // The routed event arguments are handed on unchanged.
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
    }
}
