/*
 * Loads the control's XAML, then builds one SplitWpfControlBindObject over the control and exposes
 * it through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossLEPSetControl.xaml
    /// </summary>
    public partial class CrossLEPSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        /// <summary>
        /// This is an explicit implementation, so it is callable only through an IBindEnabler
        /// reference. It returns whatever the public field currently holds.
        /// </summary>
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossLEPSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
