using System.Windows;
using System.Windows.Controls;
using WpfExt;

using WF = System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>Диалог формирования списка разрезов поверхностей для динамического построения профиля по сле- и кадровой обработке</summary>
    public partial class DeepRangesDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;

        /// <summary>Конструктор</summary>
        public DeepRangesDlg() {
            // Runs before bnd is built, so deepRangeList and the buttons already exist when the
            // window is handed to it.
            InitializeComponent();

            // B инжектим в возможности дефолтного механизма binding-а возможности SplitWpfBindObject
            // см. описание в классe SplitWpfBindObject, о том зачем это нужно
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            bnd.OnLoaded();
        }

        /// <summary>
        /// LostFocus bubbles, so this fires for every child control that loses focus, including the
        /// list.
        /// </summary>
        private void Window_LostFocus(object sender, RoutedEventArgs e) {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e) {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e) {
            bnd.OnCancel();
        }

        /// <summary>
        /// Add and Delete make the identical call. Only sender tells bnd which of them was pressed.
        /// </summary>
        private void addButton_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }

        private void delButton_Click(object sender, RoutedEventArgs e) {
            bnd.OnTempClose(sender);
        }
    }
}
