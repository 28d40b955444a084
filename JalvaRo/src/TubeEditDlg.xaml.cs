/*
 * Dialog whose handlers each forward to the SplitWpfBindObject created in the constructor: Loaded,
 * LostFocus, OK and Cancel go to the matching bnd methods, and every other button passes its
 * sender to bnd.OnTempClose. The fullLoad flag starts false and is set only after bnd.OnLoaded
 * returns. The two SelectionChanged handlers check it, so selection changes during construction
 * and loading are not passed on.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TubeEditDlg.xaml
    /// </summary>
    public partial class TubeEditDlg : System.Windows.Window
    {
        public SplitWpfBindObject bnd;
        /// <summary>
        /// Turns true once in Window_Loaded and is never reset afterwards, so it gates only the
        /// period before the first load completes.
        /// </summary>
        private bool fullLoad = false;

        public TubeEditDlg()
        {
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Set after OnLoaded rather than before it, so any selection change made while
            // OnLoaded runs is still ignored.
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

        /// <summary>
        /// This and the following click handlers have identical bodies, so the sender passed on is
        /// the only thing that tells bnd which button was pressed.
        /// </summary>
        private void prevang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void nextang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void insertang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void delang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void editang_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shotop_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shocen_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shobot_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shorad_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shotan_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shotext_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void shotext2_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void type1_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void type2_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void type3_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        /// <summary>
        /// Before fullLoad is set this handler does nothing; a selection set while the window is
        /// being filled therefore does not trigger OnTempClose.
        /// </summary>
        private void hotRadius_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fullLoad) bnd.OnTempClose(sender);
        }

        private void diametr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fullLoad) bnd.OnTempClose(sender);
        }
    }
}
