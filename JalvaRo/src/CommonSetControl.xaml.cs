/*
 * A user control that builds its XAML content, creates a binder over itself and returns that
 * binder through the explicit IBindEnabler implementation.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// CommonSetControl.xaml 的交互逻辑
    /// </summary>
    public partial class CommonSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        public CommonSetControl()
        {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);

            // The techTube element starts collapsed, so it takes no layout space.
            techTube.Visibility = System.Windows.Visibility.Collapsed;
        }
        SplitWpfControlBindObject IBindEnabler.getBindObject()
        {
            return bndc;
        }
    }
}
