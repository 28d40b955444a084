/*
 * A window that hosts any control passed to its constructor and forwards window events to two
 * binders: its own, and the hosted control's when that control implements IBindEnabler. On load,
 * the control is placed in ControlPanel and both binders get OnLoaded. A focus loss goes to both
 * binders. OK reaches the window binder only after the control's binder returns ecNorm from
 * CheckAndStore(true), and Cancel goes to the window binder alone.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// ControlFrameDlg.xaml 的交互逻辑
    /// </summary>
    public partial class ControlFrameDlg : Window
    {
        public SplitWpfBindObject bnd;
        Control m_control;

        public ControlFrameDlg(string title, Control ctrl)
        {
            InitializeComponent();
            bnd = new SplitWpfBindObject(this);
            m_control = ctrl;
            Title = title;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            if (m_control == null)
                return;
            // The hosted control joins the visual tree only here, after the window's own binder
            // has run OnLoaded.
            ControlPanel.Children.Add(m_control);
            SplitWpfControlBindObject controlObj = getBindObject();
            if (controlObj != null)
                controlObj.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
            SplitWpfControlBindObject controlObj = getBindObject();
            if (controlObj != null)
                controlObj.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            SplitWpfControlBindObject controlObj = getBindObject();
            if (controlObj == null)
                return;
            // Only a result of ecNorm lets the dialog finish with OK; any other result keeps it
            // open. A panel without a binder also blocks OK.
            if (controlObj.CheckAndStore(true) != Utils.ecNorm)
                return;
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        /// <summary>
        /// Looked up on each call rather than cached. Returns null when there is no control or when
        /// the control does not implement IBindEnabler.
        /// </summary>
        public SplitWpfControlBindObject getBindObject()
        {
            if (m_control == null || !(m_control is IBindEnabler))
                return null;
            IBindEnabler be = (IBindEnabler)m_control;
            if (be == null)
                return null;
            return be.getBindObject();
        }
    }
}
