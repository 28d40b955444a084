/*
 * A settings panel that hands its SplitWpfControlBindObject out through IBindEnabler. It enables
 * the bend-table parameter group only while either of two checkboxes is ticked, checking this at
 * load and again on click.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class DrawingSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }

        public DrawingSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        private void BendVedomostLock()
        {
            // IsChecked is a nullable bool, so comparing with true treats an indeterminate box as
            // unticked.
            bool isEnable = MiscVedomostInsert.IsChecked == true || MiscVedomostInsert2.IsChecked == true;
            bendVedParams.IsEnabled = isEnable;
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
          
            if (!SettingDialog.isNadzem) //Если это подземный трубопровод, то нулевой пикет не выводится и нельзя связать штриховку с ним.
            {
                MiscLinesStdPier.IsEnabled = false;
                MiscLinesBreakPier.IsEnabled = false;
            }
            
            // Run once at load so the group's state already matches the checkboxes before any
            // click.
            BendVedomostLock();
        }

        private void MiscVedomostInsert_Click(object sender, RoutedEventArgs e)
        {
            BendVedomostLock();
        }
   }
}
