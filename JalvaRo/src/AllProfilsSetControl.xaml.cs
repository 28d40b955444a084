using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// AllProfilsSetControl.xaml 的交互逻辑. 
    /// Управляющий элемент задания всех профилей сразу
    /// для модель-класса AllProfilsSetProperty
    /// </summary>
    public partial class AllProfilsSetControl : UserControl, IBindEnabler
    {
        /// <summary>
        /// Binding helper for the all-profiles panel, handed to the frame through IBindEnabler.
        /// </summary>
        public SplitWpfControlBindObject bndc;

        public AllProfilsSetControl()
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
