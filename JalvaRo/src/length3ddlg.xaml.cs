/*
 * Forwards load, lost-focus, OK and cancel events to a SplitWpfBindObject, and sends the locate,
 * update and trim-list clicks to its OnTempClose.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class Length3dDlg : Window
    {
        public SplitWpfBindObject bnd;
        public Length3dDlg()
        {
            InitializeComponent();
            this.bnd = new SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLoaded();
        }
        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            this.bnd.OnLostFocus(e);
        }
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnOk();
        }
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.bnd.OnCancel();
        }

        /// <summary>
        /// The three buttons below share one path: OnTempClose gets the clicked button as sender,
        /// which is the only thing telling the three apart.
        /// </summary>
        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
          this.bnd.OnTempClose(sender);
        }

        private void Update_Click(object sender, RoutedEventArgs e)
        {
          this.bnd.OnTempClose(sender);
        }

        private void trimListButton_Click(object sender, RoutedEventArgs e)
        {
          this.bnd.OnTempClose(sender);
        }
    }
}
