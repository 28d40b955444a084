/*
 * Builds a two-column palette of rows inside a TableLayoutPanel, with an image button beside a
 * text label on each row. LayoutPanelDesigner collects rows through Add but touches the panel only
 * when Place runs. Place then sets the row count and has each LayoutPanelRow put its button in
 * column 0 and its label in column 1 at its row index. Tab indices for every row are derived from
 * one shared base.
 */
using System.Collections.Generic;

namespace SplitPalette
{
    public partial class BasedControl
    {
        class LayoutPanelDesigner
        {
            // Acad's behaviour confuses the tabIndex for every other control created, so
            // ensure every palette's buttons have a distinct range of indices.
            public const int tabIndexBase = 60;
            private System.Windows.Forms.TableLayoutPanel m_panel = null;
            /// <summary>
            /// Rows are kept in insertion order, and that order becomes the row index, so the first
            /// Add lands in row 0.
            /// </summary>
            private List<LayoutPanelRow> m_panelRows = new List<LayoutPanelRow>();

            public LayoutPanelDesigner(System.Windows.Forms.TableLayoutPanel panel)
            {
                m_panel = panel;
                m_panel.TabIndex = tabIndexBase;
            }

            public void Add(string labelText, System.Drawing.Image img, OnButtonClickDelegate clickDelegate)
            {
                m_panelRows.Add(new LayoutPanelRow( labelText, img, clickDelegate ));               
            }

            public void Place()
            {
                if (m_panel == null || m_panelRows == null) return;

                m_panel.RowCount = m_panelRows.Count;
                for (int q = 0; q < m_panelRows.Count; q++)
                    m_panelRows[q].Add(m_panel, q);
            }
        }

        class LayoutPanelRow
        {
            private System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            private System.Windows.Forms.Button button = new System.Windows.Forms.Button();

            public LayoutPanelRow(string text, System.Drawing.Image img, OnButtonClickDelegate clickDelegate)
            {
                InitializeComponent(text, img, clickDelegate);
            }

            private void InitializeComponent(string text, System.Drawing.Image img, OnButtonClickDelegate clickDelegate)
            {
                label.AutoSize = true;
                label.Dock = System.Windows.Forms.DockStyle.Fill;
                label.Size = new System.Drawing.Size(188, 27);
                label.Text = text;

                if ( img != null)
                    button.Image = img;

                button.Size = new System.Drawing.Size(24, 24);
                button.UseVisualStyleBackColor = true;

                button.Click += new System.EventHandler(clickDelegate);
            }

            public void Add(System.Windows.Forms.TableLayoutPanel panel, int row)
            {               
                panel.Controls.Add(button, 0, row );
                panel.Controls.Add(label, 1, row );
                // Each row takes the next two indices after the panel's own base of 60: row 0
                // gives the button 61 and the label 62, and row 2 gives 65 and 66.
                button.TabIndex = LayoutPanelDesigner.tabIndexBase + 2 * row + 1;
                button.Margin = new System.Windows.Forms.Padding(3);
                label.TabIndex = LayoutPanelDesigner.tabIndexBase + 2 * row + 2;
                // The label's top margin of 8, against the button's 3, moves its text down within
                // the row.
                label.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            }
        }
    }
}
