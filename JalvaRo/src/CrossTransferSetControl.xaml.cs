/*
 * Loads the control's XAML, then wraps the control in a SplitWpfControlBindObject that other code
 * obtains through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossTransferSetControl.xaml
    /// </summary>
    public partial class CrossTransferSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        /// <summary>
        /// Because this is an explicit interface implementation, it is reachable only when the
        /// control is typed as IBindEnabler.
        /// </summary>
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossTransferSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
