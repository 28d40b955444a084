/*
 * Shows a borderless about window that the user drags with the left mouse button. MouseDown
 * records an offset and sets a flag, MouseMove moves the form while that flag is set, and MouseUp
 * clears it. The exit button closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReadProfile
{
    public partial class AboutForm : Form
    {
        #region Поля
        private Point mouseOffset;
        private bool isMouseDown = false;
        #endregion
        public AboutForm()
        {
            InitializeComponent();
        }

        private void exitBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Обработка движений мысью

        private void AboutForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The offset is the negated click point inside the form, shifted further by the
                // system frame border and caption height. With a click at (50,20), a border of
                // (4,4) and a caption of 23, the offset is (-54,-47).
                int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
                int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
                mouseOffset = new Point(xOffset, yOffset);
                isMouseDown = true;
            }
        }

        private void AboutForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = false;
            }
        }

        private void AboutForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMouseDown)
            {
                // The new location is the screen cursor position plus the stored offset. With the
                // cursor at (500,300) and the offset above, the form moves to (446,253).
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }
        #endregion
    }
}
