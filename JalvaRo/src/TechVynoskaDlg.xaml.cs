/*
 * Forwards this dialog's load, lost-focus and button events to a SplitWpfBindObject built over the
 * window. A caller can also mark that no template exists, which changes the template button's
 * caption when the window loads.
 */
using System.Windows;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for TechVynoskaDlg.xaml
    /// </summary>
    public partial class TechVynoskaDlg : Window
    {
        public SplitWpfBindObject bnd;
        /// <summary>
        /// Starts as true and is cleared only by setNoTemplate; nothing sets it back.
        /// </summary>
        private bool tempateExist = true;

        public TechVynoskaDlg()
        {
            InitializeComponent();
            //перехват управления кнопками
            bnd = new SplitWpfBindObject(this);
        }

        /// <summary>
        /// Takes effect only if called before the window loads, because the flag is read only in
        /// Window_Loaded.
        /// </summary>
        public void setNoTemplate()
        {
            tempateExist = false;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();

            if(!tempateExist)
            {
                // Replaces the caption with one meaning Insert template only after setNoTemplate
                // was called; otherwise the XAML caption stays.
                buttonTemplate.Content = "Вставить шаблон";
            }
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

        private void buttonTemplate_Click(object sender, RoutedEventArgs e)
        {
            // The template and locate buttons both go to OnTempClose and pass the clicked button
            // as sender.
            bnd.OnTempClose(sender);
        }

        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }
    }
}
