/*
 * A find-and-replace window that works on a TextBox given to its constructor. The search position,
 * the match-case flag and the last find and replace strings are static, so they carry over between
 * dialog instances. The text-changed handlers store the strings at once, and Window_Loaded
 * restores them. Find, Replace and the non-case-sensitive path of Replace All all go through
 * findAndSelect, which searches from m_curPoz, selects the hit in the edited box and returns its
 * index, or -1 on a miss.
 */
using System.Windows;
using System.Windows.Controls;
using WpfExt;

namespace JalvaRo
{
    /// <summary>
    /// ReplaceDlg.xaml 的交互逻辑
    /// </summary>
    public partial class MnpReplaceDlg : Window
    {
        /// <summary>
        /// Index where the next search starts. A value of -1 means no search yet, or that the last
        /// search missed.
        /// </summary>
        static int m_curPoz = -1;
        static bool m_lastMathCase = false;
        static string m_lastFindString = "";
        static string m_lastReplaceString = "";

        TextBox editTextBox;

        public MnpReplaceDlg(TextBox EditTextBox)
        {
            InitializeComponent();
            // Инициализация
            editTextBox = EditTextBox;

            // The find box is still empty here, so the buttons start disabled. When Window_Loaded
            // puts the saved string back, the TextChanged handler enables them again.
            findButton.IsEnabled = ReplaceButton.IsEnabled = ReplaceAllButton.IsEnabled = !string.IsNullOrEmpty(findTextBox.Text);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            findTextBox.Text = m_lastFindString;
            replaceTextBox.Text = m_lastReplaceString;
            MatchCase.IsChecked = m_lastMathCase;
            findTextBox.Focus();
            findTextBox.SelectAll();
        }

        #region Ловим события изменения данных

        private void findText_TextChanged(object sender, TextChangedEventArgs e)
        {
            findButton.IsEnabled = ReplaceButton.IsEnabled = ReplaceAllButton.IsEnabled = !string.IsNullOrEmpty(findTextBox.Text);
            m_lastFindString = findTextBox.Text;
        }

        private void replaceTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            m_lastReplaceString = replaceTextBox.Text;
        }

        #endregion //Ловим события изменения данных

        #region Реакция на нажатие кнопок

        private void findButton_Click(object sender, RoutedEventArgs e)
        {
            if (!findEnabled())
                return;
            // Stepping one past the last hit keeps Find from returning the same match. After a
            // miss the position is -1, so the next Find starts over at index 0.
            m_curPoz++;
            m_curPoz = findAndSelect();
        }

        private void Replace_Click(object sender, RoutedEventArgs e)
        {
            if (!findEnabled())
                return;
            // Searching again from the current position finds the match that Find already
            // selected, so that match is the one replaced.
            if (m_curPoz < 0)
                m_curPoz = 0;
            m_curPoz = findAndSelect();
            if (m_curPoz < 0)
                return;
            editTextBox.SelectedText = replaceTextBox.Text;
            // Skipping the inserted text keeps the next search out of the replacement. For
            // example, replacing "a" with "aa" at index 3 moves the position to 5.
            m_curPoz += replaceTextBox.Text.Length;
        }

        private void ReplaceAll_Click(object sender, RoutedEventArgs e)
        {
            if (!findEnabled())
                return;
            // With case matching on, string.Replace does an ordinal replacement in one pass and
            // sets Text directly. Otherwise the loop replaces each case-insensitive hit through
            // the selection and shows no not-found message.
            if (MatchCase.IsChecked == true)
            {
                editTextBox.Text = editTextBox.Text.Replace(findTextBox.Text, replaceTextBox.Text);
                return;
            }
            m_curPoz = 0;
            while (true)
            {
                m_curPoz = findAndSelect(false);
                if (m_curPoz < 0)
                    break;
                editTextBox.SelectedText = replaceTextBox.Text;
                m_curPoz += replaceTextBox.Text.Length;
            }
            ReplaceAllButton.Focus();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        #endregion //Реакция на нажатие кнопок

        /// <summary>
        /// Searching needs both a non-empty edited text and a non-empty search string.
        /// </summary>
        private bool findEnabled()
        {
            if (editTextBox == null || string.IsNullOrEmpty(editTextBox.Text) || string.IsNullOrEmpty(findTextBox.Text))
                return false;
            return true;
        }
        private int findAndSelect(bool noFoundMessage = true)
        {
            if (!findEnabled())
                return -1;
            if (editTextBox == null || string.IsNullOrEmpty(editTextBox.Text))
                return -1;
            string findText = findTextBox.Text;
            if (findText == "")
                return -1;
            // Focus moves to the edited box so the selection set below shows there.
            editTextBox.Focus();
            System.StringComparison sCmp = (MatchCase.IsChecked == true) ? System.StringComparison.Ordinal : System.StringComparison.OrdinalIgnoreCase;
            // IndexOf runs only when the start leaves room for the whole search string. For
            // example, a text of length 10 and a search string of length 3 allow starts from 0 to
            // 7; any later start gives -1 without searching.
            int foundPoz = (m_curPoz >= 0 && m_curPoz <= editTextBox.Text.Length - findText.Length) ? editTextBox.Text.IndexOf(findText, m_curPoz, sCmp) : -1;
            if (foundPoz < 0)
            {
                if (noFoundMessage)
                    System.Windows.MessageBox.Show("Не удаётся найти \"" + findText + "\"");
                return -1;
            }
            editTextBox.SelectionStart = foundPoz;
            editTextBox.SelectionLength = findText.Length;
            return foundPoz;
        }
    }
}
