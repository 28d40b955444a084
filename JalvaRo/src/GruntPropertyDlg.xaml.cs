/*
 * Code-behind of the window for editing road soil properties. It keeps no logic of its own and
 * forwards window events and button clicks to one SplitWpfBindObject created in the constructor.
 * Load, lost focus, OK and Cancel each call their own bnd method. Every other button calls
 * OnTempClose with the clicked control as sender.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

using WF = System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>Диалог редактирования свойств ГРУНТа (дорожного)</summary>
    public partial class GruntPropertyDlg : Window
    {
        /// <summary>
        /// Public so the code that opens the window can reach the binding object; it stays null
        /// until the constructor runs.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>Конструктор</summary>
        public GruntPropertyDlg() {
            // InitializeComponent runs first so the window's controls exist before the binding
            // object receives the window.
            InitializeComponent();

            // B инжектим в возможности дефолтного механизма binding-а возможности SplitWpfBindObject
            // см. описание в классe SplitWpfBindObject, о том зачем это нужно
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e) {
            // The routed event args are passed through unchanged.
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e) {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e) {
            bnd.OnCancel();
        }

        private void prevang_Click(object sender, RoutedEventArgs e) {
            // All eleven editing buttons make this same call, so sender is the only thing that
            // differs between them.
            bnd.OnTempClose(sender);
        }

        private void nextang_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void insertang_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void delang_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void domAdd_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void domDel_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void cutAdd_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void cutDel_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void brkDel_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void brkAdd_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void break_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }
    }
}
