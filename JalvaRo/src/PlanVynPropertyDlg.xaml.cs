/*
 * A WPF dialog with no logic of its own. It wraps itself in a SplitWpfBindObject and sends the
 * loaded, lost-focus, OK and Cancel events on to that object.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// 
    /// Логика взаимодействия для PlanVynPropertyDlg.xaml
    ///
    public partial class PlanVynPropertyDlg : Window
    {
        public SplitWpfBindObject bnd;

        public PlanVynPropertyDlg()
        {
            
            InitializeComponent();
            // This runs after InitializeComponent, so the helper gets the window with its XAML
            // controls already created.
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
