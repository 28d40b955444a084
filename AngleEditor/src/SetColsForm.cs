using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AngleEditor
{
    /// <summary>
    /// "Колонки": the caller adds one entry per column with addCol, shows the dialog and, after OK,
    /// reads visList, which holds the check state of each entry in the order they were added.
    /// </summary>
    public partial class SetColsForm : Form
    {
        public List<string> nameList = new List<string>();  // заголовки колонок
        public List<bool> visList = new List<bool>();       // видимость колонок

        public SetColsForm()
        {
            InitializeComponent();
        }

        public void addCol(string name, bool visible)
        {
            nameList.Add(name);
            visList.Add(visible);
            colsListBox.Items.Add(name, visible);
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            // запоминаем видимость
            for (int i = 0; i < nameList.Count; i++)
                visList[i] = colsListBox.GetItemChecked(i);

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
