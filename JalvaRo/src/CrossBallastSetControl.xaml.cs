/*
 * A user control that builds its XAML content, creates a binder over itself and exposes that
 * binder through the explicit IBindEnabler implementation, so a hosting window can drive loading
 * and storing.
 */
using System.Windows;
using System.Windows.Controls;
using Dictionary = System.Collections.Generic.Dictionary<string, object>;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// CrossBallastSetControl.xaml 的交互逻辑
    /// </summary>
    public partial class CrossBallastSetControl : UserControl, IBindEnabler
    {
        public SplitWpfControlBindObject bndc;

        public CrossBallastSetControl()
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
