/*
 * A WPF user control whose only own state is a SplitWpfControlBindObject built over itself after
 * InitializeComponent and handed out through IBindEnabler.
 */
using System.Windows;
using System.Windows.Controls;

using WpfExt;

namespace JalvaRo {
    /// <summary>
    /// редактирование параметров главной ординаты в закладке точности расчетов
    /// </summary>
    public partial class OrdinateSetControl : UserControl, IBindEnabler {
        public SplitWpfControlBindObject bndc;

        public OrdinateSetControl() {
            InitializeComponent();
            bndc = new SplitWpfControlBindObject(this);
        }

        SplitWpfControlBindObject IBindEnabler.getBindObject() { return bndc; }

    }
}
