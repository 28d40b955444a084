// Stand-in for the CAD host's HostMgd.Windows namespace: palette sets are real top-level windows with one tab per
// added control; the host's main window wraps a hidden form.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HostMgd.Windows
{
    public class Window : IWin32Window
    {
        internal Window(Form form) { Form = form; }

        /// <summary>The form that plays the host's window (stand-in only).</summary>
        public Form Form { get; }

        public IntPtr Handle
        {
            get { return Form.Handle; }
        }
    }

    public class PaletteSet
    {
        static int created;
        readonly Form form;
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name)
        {
            form = new Form { Text = name, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
            // Each new palette set opens beside the previous ones, so that several can be seen at once.
            form.Location = new Point(created % 4 * 310, created / 4 % 3 * 200);
            created++;
            form.Controls.Add(tabs);
            // Closing a palette only hides it, as the host does.
            form.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; form.Hide(); } };
        }

        /// <summary>Adds a tab showing the control.</summary>
        public void Add(string name, Control control)
        {
            TabPage page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }

        public int Count
        {
            get { return tabs.TabPages.Count; }
        }

        public void Activate(int index)
        {
            tabs.SelectedIndex = index;
        }

        public bool KeepFocus { get; set; }

        public Size MinimumSize
        {
            get { return form.MinimumSize; }
            set { form.MinimumSize = value; }
        }

        public Size Size
        {
            get { return form.Size; }
            set { form.Size = value; }
        }

        /// <summary>Opacity in percent.</summary>
        public int Opacity
        {
            get { return (int)Math.Round(form.Opacity * 100); }
            set { form.Opacity = value / 100.0; }
        }

        public bool Visible
        {
            get { return form.Visible; }
            set { form.Visible = value; }
        }
    }
}
