/*
 * Loads this control's XAML, then creates a SplitWpfControlBindObject for it and exposes that
 * object via IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossWaterSetControl.xaml
    /// </summary>
    public partial class CrossWaterSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        /// <summary>
        /// Returns the current field value, which is the object the constructor made unless
        /// something has reassigned it.
        /// </summary>
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossWaterSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
