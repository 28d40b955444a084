/*
 * WPF user control that, after loading its XAML, creates a split bind object for itself and hands
 * it out through the bind-enabler interface.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for ScaledLineSetControl.xaml
    /// </summary>
    public partial class ScaledLineSetControl : UserControl, WpfExt.IBindEnabler
    {
        public WpfExt.SplitWpfControlBindObject bndc;

        /// <summary>
        ///     IBindEnabler interface required.
        /// </summary>
        WpfExt.SplitWpfControlBindObject WpfExt.IBindEnabler.getBindObject()
        {
            return bndc;
        }

        public ScaledLineSetControl()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so any getBindObject call made while the XAML is
            // loading returns null.
            bndc = new WpfExt.SplitWpfControlBindObject(this);
        }

    }


}
