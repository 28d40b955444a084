using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MnpNetDialogs
{
    /// <summary>
    /// Диалог редактирования нескольких ячеек одной колонки: одно значение для всех выделенных ячеек
    /// </summary>
    public partial class TrenchMultiEditForm : Form
    {
        // Вид поля ввода: текст, выбор из списка, список с вводом нового значения
        public enum ValueType { TextBoxVal, ComboBoxVal, EditComboBoxVal }

        // Значение для выделенных ячеек (результат диалога)
        public string valueText;

        private readonly ValueType valueType;

        /// <param name="header">Заголовок колонки</param>
        /// <param name="value">Общее значение ячеек или "&lt;&lt;Разные&gt;&gt;"</param>
        /// <param name="type">Вид поля ввода</param>
        /// <param name="items">Значения списка (null для текста)</param>
        public TrenchMultiEditForm(string header, string value, ValueType type, List<string> items)
        {
            InitializeComponent();

            valueText = value;
            valueType = type;
            headerLabel.Text = header;

            if (valueType == ValueType.TextBoxVal)
            {
                valueComboBox.Visible = false;
                valueTextBox.Text = value;
                return;
            }

            valueTextBox.Visible = false;
            valueComboBox.DropDownStyle = valueType == ValueType.ComboBoxVal
                ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            // The starting value is offered too, so the list can show "<<Разные>>".
            if (items == null || !items.Contains(value))
                valueComboBox.Items.Add(value);
            if (items != null)
                foreach (string str in items)
                    valueComboBox.Items.Add(str);
            valueComboBox.Text = value;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            valueText = valueType == ValueType.TextBoxVal ? valueTextBox.Text : valueComboBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
