using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for RecoveryEdit.xaml
    /// </summary>
    public partial class RecoveryEdit : Window
    {
        public SplitWpfBindObject bnd;

        public RecoveryEdit()
        {
            InitializeComponent();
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

        private void tolerance_TextChanged(object sender, TextChangedEventArgs e)
        {
            double tolerance = 0;
            // Only a result of ecNorm goes on; any other result returns early, so text that fails to
            // parse leaves tolVariants enabled or disabled as it was.
            if (Utils.stringToDouble(ref tolerance, this.tolerance.Text) != Utils.ecNorm) return;
            // A tolerance of exactly 0 disables the variants box; any other value, negative
            // included, enables it.
            tolVariants.IsEnabled = (tolerance != 0);
        }
    }
}
