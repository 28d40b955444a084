/*
 * Code-behind for several WPF dialogs, each handing its load, lost-focus, OK, Cancel and
 * temporary-close events to a WpfExt.SplitWpfBindObject built over the window in its constructor.
 * The two crossing dialogs also keep a pipe-type string. The caller sets it before showing the
 * dialog, Loaded copies it into CrossName, and OK and each temporary-close button copy the edited
 * text back before calling the binder, so getPipeType then returns what the user typed. Some
 * dialogs also change their controls from a selection: depth or altitude input, gate-type
 * visibility with a default name, and a tee name template.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    public partial class TechPipeTraceCrossDotDlg : Window
    {
        /// <summary>
        /// Public so the caller can reach the same binder the handlers use; it is assigned in the
        /// constructor, before any handler can run.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        /// <summary>
        /// Starts empty, so CrossName opens blank unless setPipeType is called before the window
        /// loads.
        /// </summary>
        string m_pipeType = "";
        public string getPipeType() { return m_pipeType; }
        public void setPipeType(string pipeType) { m_pipeType = pipeType; }
        
        public TechPipeTraceCrossDotDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        /// <summary>
        /// Enables exactly one of the deep and altitude inputs. The update group and button are
        /// relabelled to name the other quantity as the source: in altitude mode the button reads
        /// "by depth", and in depth mode it reads "by altitude".
        /// </summary>
        public void onByAltToggle(bool byAlt)
        {
            if (byAlt) // Controls input by altitude
            {
                deep.IsEnabled = false;
                altitude.IsEnabled = true;

                updateGroup.Header = "Обновление отметки";
                updateButton.Content = "По глубине";
            }
            else // Controls input by depth
            {
                deep.IsEnabled = true;
                altitude.IsEnabled = false;

                updateGroup.Header = "Обновление глубины";
                updateButton.Content = "По отметке";
            }

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Set after OnLoaded, so the field shows m_pipeType when the window opens.
            CrossName.Text = m_pipeType;

            // IsChecked is a nullable bool, so both null and false select depth mode.
            onByAltToggle(byAltitude2.IsChecked == true);
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Copied before OnOk so the value read through getPipeType after closing is the edited
            // one. Cancel does not copy, which keeps the last stored value.
            m_pipeType = CrossName.Text;
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void piketButton_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            // Passes the clicked button, so the one binder call can serve several buttons that
            // share this handler body.
            bnd.OnTempClose(sender);
        }

        private void updateButton_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            bnd.OnTempClose(sender);
        }

        private void updateByDwgButton_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            bnd.OnTempClose(sender);
        }


        private void byAltitude0_Click(object sender, RoutedEventArgs e)
        {
            onByAltToggle(false);
        }

        private void byAltitude1_Click(object sender, RoutedEventArgs e)
        {
            onByAltToggle(true);
        }

    }


    public partial class TechPipeTraceCrossingDlg : Window
    {
        /// <summary>
        /// Same pipe-type handshake as the dialog above, but with no depth/altitude mode switching.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        string m_pipeType = "";
        public string getPipeType() { return m_pipeType; }
        public void setPipeType(string pipeType) { m_pipeType = pipeType; }

        public TechPipeTraceCrossingDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            CrossName.Text = m_pipeType;
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void ptsInputButton_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            // Both input buttons store the name first, so it is kept across the temporary close.
            bnd.OnTempClose(sender);
        }

        private void selectPolyButton_Click(object sender, RoutedEventArgs e)
        {
            m_pipeType = CrossName.Text;
            bnd.OnTempClose(sender);
        }


    }

    public partial class TechReverseValveDlg : Window
    {
        /// <summary>
        /// Has no extra state: every handler only forwards to the binder.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        public TechReverseValveDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }


        private void piketButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

    }



    public partial class TechStopGateDlg : Window
    {
        public WpfExt.SplitWpfBindObject bnd;
        public TechStopGateDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        /// <summary>
        /// Hides all three controls first, then shows the one for the current index. Index 0 shows
        /// montageBox, 1 shows label1, and 2 or more shows label2. For index -1 (no selection) all
        /// three stay hidden.
        /// </summary>
        void init()
        {
            montageBox.Visibility = System.Windows.Visibility.Hidden;
            label1.Visibility = System.Windows.Visibility.Hidden;
            label2.Visibility = System.Windows.Visibility.Hidden;


            Int32 index = this.gateType.SelectedIndex;

            if (index < 0) return;
            if (index == 0) montageBox.Visibility = System.Windows.Visibility.Visible;
            if (index == 1) label1.Visibility = System.Windows.Visibility.Visible;
            if (index >= 2) label2.Visibility = System.Windows.Visibility.Visible;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // Run after OnLoaded so the visibility matches whatever selection gateType holds when
            // the window opens.
            init();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }


        private void piketButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void gateType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A negative index returns early, leaving both the name and the visibility unchanged.
            if (gateType.SelectedIndex < 0) return;
            if(gateType.SelectedIndex == 0)
                ValveName.Text = "Задвижка шиберная";
            else if(gateType.SelectedIndex == 1)
                ValveName.Text = "Задвижка клиновая";
            else
                ValveName.Text = "Кран шаровой";
            // The default name is written first, then init() resets visibility for the same index.
            init();

        }
    }



    public partial class TechStopValveDlg : Window
    {
        /// <summary>
        /// Plain forwarding dialog. Its single temporary-close button is locatButton.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        public TechStopValveDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }


        private void locatButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

    }


    public partial class TechTBendDlg : Window
    {
        /// <summary>
        /// Forwarding dialog plus a name template that follows the tbendType selection.
        /// </summary>
        public WpfExt.SplitWpfBindObject bnd;
        public TechTBendDlg()
        {
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnOk();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }


        private void piketButton_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnTempClose(sender);
        }

        private void tbendType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only index 0 produces the tee text. Every other index, including -1 when nothing is
            // selected, produces the branch text. Both strings keep the same placeholder tail
            // unchanged.
            if (tbendType.SelectedIndex == 0)
                TBendName.Text = "Тройник %%c<<Диаметр>>";
            else
                TBendName.Text = "Врезка %%c<<Диаметр>>";
        }
    }

}
