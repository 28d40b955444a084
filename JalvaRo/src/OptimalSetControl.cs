/*
 * A WPF panel of four precision-type radio buttons backed by the shared SettingDialog.precSetting.
 * On load it reads the current type from getPrecType, checks the matching button and shows its
 * message. Choosing one of the first three buttons applies preset level 1, 5 or 7 and tells
 * precSetControl to follow. The FullLoaded flag keeps button changes made in code from being
 * applied back to the settings.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo {
    /// <summary>
    /// редактирование параметров подиалога в закладке точности расчетов
    /// </summary>
    public partial class OptimalSetControl : UserControl, IBindEnabler {
        public SplitWpfControlBindObject bndc;

        public OptimalSetControl() {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public OptimalPrecSetControl precSetControl = null;    //ссылка на контрол

        bool FullLoaded = false;
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            // Returning here leaves FullLoaded false, so prectype_Checked and updatePrecType stay
            // inactive.
            if (SettingDialog.precSetting == null) return;



            //только для восстановления ситуации с диалогом LandSetup 
            if (SettingDialog.isRecover) {
                gruntPrice.IsEnabled = false;
                PrizePier.IsEnabled = false;
                brinklf.IsEnabled = false;
                brinkrg.IsEnabled = false;

            }

            int precType = SettingDialog.precSetting.getPrecType();
            setPrecTypeNoCheck(precType);
            FullLoaded = true;
        }


        /// <summary>
        /// Any precType outside 0..3 leaves the label empty.
        /// </summary>
        void setPrecTypeMessage(int precType) {
            this.PrecTypeMessage.Content = "";
            if (precType == 0) this.PrecTypeMessage.Content = "Время расчета 5км участка - несколько секунд";
            if (precType == 1) this.PrecTypeMessage.Content = "Время расчета 5км участка - несколько минут";
            if (precType == 2) this.PrecTypeMessage.Content = "Время расчета 5км участка - до часа";
            if (precType == 3) this.PrecTypeMessage.Content = "Точная настройка для опытных пользователей";
        }

        void setPrecTypeNoCheck(int precType) {
            if (precType == 0) prectype1.IsChecked = true;
            if (precType == 1) prectype2.IsChecked = true;
            if (precType == 2) prectype3.IsChecked = true;
            if (precType == 3) prectype4.IsChecked = true;
            setPrecTypeMessage(precType);
        }


        //обновить указанный контрол (напр. если меняются параметры точности извне)
        public void updatePrecType() {
            if (!FullLoaded) return;
            int precType = SettingDialog.precSetting.getPrecType();
            // FullLoaded is cleared while the button is set, so that prectype_Checked, if raised
            // by that change, returns before touching the settings.
            FullLoaded = false;
            setPrecTypeNoCheck(precType);
            FullLoaded = true;
        }

        public bool PrecTypeChanged = false;

        private void prectype_Checked(object sender, RoutedEventArgs e) {
            if (!FullLoaded) return;
            PrecTypeChanged = true;
            // If no button is checked, both values stay -1, the message is cleared and nothing is
            // applied.
            int level = -1;
            int precType = -1;
            if (prectype1.IsChecked == true) {
                level = 1; precType = 0;
            }
            if (prectype2.IsChecked == true) {
                level = 5; precType = 1;
            }
            if (prectype3.IsChecked == true) {
                level = 7; precType = 2;
            }
            // The fourth button only marks custom values: level 0 stops at the check below, so the
            // current parameters are kept.
            if (prectype4.IsChecked == true) {
                level = 0; precType = 3;
            }

            setPrecTypeMessage(precType);
            if (level < 1) return;


            SettingDialog.precSetting.setPrecLevel(level);
            if (precSetControl != null) precSetControl.setPrecLevelOnChangePrecType();
        }


    }
}
