/*
 * Forwards the dialog's load, focus-loss, activate and close events to a SplitWpfBindObject built
 * over the window. The activate button stays enabled only while both code boxes hold text. A start
 * message given to the constructor appears once, in a message box, on the first activation.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikLicDlg.xaml
    /// </summary>
    public partial class DrabevikLicDlg : Window
    {
        private string m_startMessage;
        public WpfExt.SplitWpfBindObject bnd=null;
 
        public DrabevikLicDlg(string StartMessage)
        {
            InitializeComponent();
            // The handlers below call bnd with no null check, so it must be set here in the
            // constructor.
            bnd = new WpfExt.SplitWpfBindObject(this);
            m_startMessage = StartMessage;
        }  
        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }
        
        private void buttonActivate_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }
         
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void actCodeBox_TextChanged(object sender, TextChangedEventArgs e)
        {

            // Both TextChanged handlers apply the same rule, e.g. recCodeBox "A" with an empty
            // actCodeBox leaves the button disabled.
            buttonActivate.IsEnabled = ((recCodeBox.Text.Length > 0) && (actCodeBox.Text.Length > 0));

        }

        private void recCodeBox_TextChanged(object sender, TextChangedEventArgs e)
        {

            buttonActivate.IsEnabled = ((recCodeBox.Text.Length > 0) && (actCodeBox.Text.Length > 0));
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_startMessage))
            {
                string tStr = m_startMessage;
                // Activated fires again each time the window regains focus, including when the
                // message box closes, so clearing the field first keeps the message from showing
                // twice.
                m_startMessage = null;
                MessageBox.Show(tStr);
            }
        }
    }
}
