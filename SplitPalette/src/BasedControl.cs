/*
 * Hosts the palette as a UserControl: callers register rows with Add and then call Done, which
 * lays them out through a LayoutPanelDesigner into the designer-built table panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SplitPalette
{
    public partial class BasedControl : UserControl
    {
        public delegate void OnButtonClickDelegate(object sender, EventArgs e);
        private LayoutPanelDesigner p_designer = null;

        public BasedControl()
        {
            this.Visible = false;
            InitializeComponent();
            // This must follow InitializeComponent, since the table panel it wraps is created
            // there.
            p_designer = new LayoutPanelDesigner(this.tableLayoutPanel1);
            this.Visible = false;
        }

        public void Add(string labelText, Image img, OnButtonClickDelegate clickDelegate)
        {
            if (p_designer == null) return;
            p_designer.Add( labelText, img, clickDelegate );
        }

        public void Done()
        {
            if (p_designer!= null)  p_designer.Place();
        }
    }
}
