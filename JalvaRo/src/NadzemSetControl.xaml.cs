/*
 * Enables or disables the pier move width and length controls from the selections in two combo
 * boxes, and keeps the expander's open state across instances. Both selection handlers and the
 * Loaded handler call the same lock method, so the enabled state follows whichever combo changed
 * last. Expanding or collapsing writes a static flag, and each newly loaded control reads it back.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class NadzemSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;
        /// <summary>
        /// Static, so it is shared by every instance: expanding one control makes the next loaded
        /// one open expanded too.
        /// </summary>
        static bool isExpand = false;

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public NadzemSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        private void pierParamLock()
        {
            bool ppo = PierPpoBlock.SelectedIndex == 0;
            bool spo = PierSpoBlock.SelectedIndex == 0;
            // The six move controls are enabled when either combo has its first entry selected,
            // and disabled only when neither does.
            bool prud = ppo || spo;

            MovePierWidthLabel.IsEnabled = prud;
            MovePierWidth.IsEnabled = prud;
            MovePierWidthInv.IsEnabled = prud;

            MovePierLenLabel.IsEnabled = prud;
            MovePierLen.IsEnabled = prud;
            MovePierLenInv.IsEnabled = prud;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (isExpand)
                expanderCtrl.IsExpanded = true;
            // Runs at load so the enabled state matches the combos' initial selections before any
            // change event has fired.
            pierParamLock();
        }

        private void expanderCtrl_Expanded(object sender, RoutedEventArgs e)
        {
            isExpand = true;
        }

        private void expanderCtrl_Collapsed(object sender, RoutedEventArgs e)
        {
            isExpand = false;
        }

        private void PierPpoBlock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            pierParamLock();
        }

        private void PierSpoBlock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            pierParamLock();
        }
    }
}
