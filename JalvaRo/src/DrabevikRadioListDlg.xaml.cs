/*
 * Builds a titled window of radio buttons at run time and reads or sets the chosen one by
 * position, while load, focus-loss, OK and Cancel events go to a bind object. Callers add choices
 * with addRadio, then may preselect one with setIndex and read the result with getIndex; positions
 * are indexes into RadioPanel's children.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikRadioListDlg.xaml
    /// </summary>
    public partial class DrabevikRadioListDlg : Window
    {
        public  WpfExt.SplitWpfBindObject bnd;

        public DrabevikRadioListDlg(string title)
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
            Title = title;
        }

        /// <summary>
        /// Each call appends one button, so its index is the number of children the panel held
        /// before the call.
        /// </summary>
        public void addRadio(string name)
        {
            RadioButton curb = new RadioButton();
            if (curb == null)
                return;
            curb.Content = name;
            RadioPanel.Children.Add(curb);
        }

        public void setIndex(int index)
        {
            int kid = RadioPanel.Children.Count;
            // An empty panel or an index outside 0 to count-1 leaves the selection unchanged.
            if (kid < 1 || index < 0 || index >= kid)
                return ;
            object curOb = RadioPanel.Children[index];

            if (curOb != null)
            {
                // Checking one button unchecks the others in the same panel, because WPF groups
                // radio buttons by their parent.
                if (curOb is RadioButton)
                    ((RadioButton)curOb).IsChecked = true;
            }
        }

        public int getIndex()
        {
            int kid = RadioPanel.Children.Count;
            if (kid < 1)
                return -1;

            // Stays -1 when no button is checked; with three buttons and the second checked, the
            // loop stops at 1.
            int indIck = -1;
            for (int ick = 0; ick < kid; ick++)
            {
                object curOb = RadioPanel.Children[ick];
                if (curOb != null)
                {
                    if (curOb is RadioButton && ((RadioButton)curOb).IsChecked == true)
                    {
                        indIck = ick;
                        break;
                    }
                }
            }
            return indIck;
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
