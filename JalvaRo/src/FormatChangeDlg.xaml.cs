/*
 * A WPF dialog that passes its loaded, lost-focus, OK and Cancel events to a SplitWpfBindObject
 * built around the window. The dynamic button, a double-click on the formats list and a selection
 * change in that list each call OnTempClose with the sending control. Selection changes count only
 * once loading has finished, which the fullLoad flag tracks.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    ///
    /// Логика взаимодействия для FormatChangeDlg.xaml
    ///
    public partial class FormatChangeDlg : Window
    {
        public SplitWpfBindObject bnd;
        /// <summary>
        /// The flag stays false until Window_Loaded has run bnd.OnLoaded, and nothing resets it
        /// afterwards.
        /// </summary>
        private bool fullLoad = false;

        public FormatChangeDlg()
        {
            
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            fullLoad = true;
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

        private void dynamic_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void formats_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes raised before that point are ignored, including any raised while
            // bnd.OnLoaded is still running.
            if (fullLoad)
            {
                bnd.OnTempClose(sender);
            }
        }

        private void formats_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

    }
}
