/*
 * A WPF dialog whose code-behind holds no logic of its own. It wraps itself in a
 * SplitWpfBindObject and passes the loaded, lost-focus, OK and Cancel events on to it.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    ///
    /// Логика взаимодействия для DrawPlanUpdateDlg.xaml
    ///
    public partial class DrawPlanUpdateDlg : Window
    {
        public SplitWpfBindObject bnd;

        public DrawPlanUpdateDlg()
        {
            
            InitializeComponent();
            // The helper is created after InitializeComponent, so it receives a window whose
            // XAML-defined controls already exist.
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

    }
}
