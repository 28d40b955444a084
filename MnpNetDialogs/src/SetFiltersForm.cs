using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MnpNetDialogs
{
    /// <summary>
    /// Диалог установки фильтра колонки: перечень всех значений колонки, отмеченные значения
    /// показываются, снятые с отметки скрываются
    /// </summary>
    public partial class SetFiltersForm : Form
    {
        // Значения, которые не должны присутствовать в колонке (результат диалога)
        public List<string> filteredList;

        /// <param name="allList">Все значения колонки</param>
        /// <param name="filtered">Значения, скрытые установленным ранее фильтром</param>
        public SetFiltersForm(List<string> allList, List<string> filtered)
        {
            InitializeComponent();

            filteredList = new List<string>(filtered);
            foreach (string str in allList)
                valuesListBox.Items.Add(str, !filtered.Contains(str));
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            filteredList = new List<string>();
            for (int i = 0; i < valuesListBox.Items.Count; i++)
                if (!valuesListBox.GetItemChecked(i))
                    filteredList.Add((string)valuesListBox.Items[i]);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
