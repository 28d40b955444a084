/*
 * Loads this user control's XAML and pairs the control with a SplitWpfControlBindObject, which is
 * available through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for CrossRoadSetControl.xaml
    /// </summary>
    public partial class CrossRoadSetControl : UserControl, IBindEnabler
    {
        #pragma warning disable 1591

        public SplitWpfControlBindObject bndc;
        /// <summary>
        /// Returns the same instance that the constructor stored, unless the public field has been
        /// reassigned since then.
        /// </summary>
        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

        public CrossRoadSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
    }
}
