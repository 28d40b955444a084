/*
 * A user control that builds its XAML content and then creates a binder over itself, which the
 * explicit IBindEnabler implementation returns to any host that asks for it.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// CautionSignsSetControl.xaml 的交互逻辑
    /// </summary>
    public partial class CautionSignsSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        public CautionSignsSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }
        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }
    }
}
