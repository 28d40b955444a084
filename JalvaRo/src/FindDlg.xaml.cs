/*
 * Runs a find-next search over a text box handed in by the caller and selects each match in turn.
 * The search string, the match-case choice and the current position sit in static fields, so they
 * outlive the dialog and are restored into the next one when it loads. Each Find click moves one
 * past the last match and searches on. A miss shows a message and resets the position, so the next
 * click starts again from the top.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalvaRo
{
  public partial class MnpFindDlg : Window
  {
    private TextBox editTextBox;
    /// <summary>
    /// Start of the last match, or -1; findButton_Click adds one before searching, so -1 makes the
    /// next search begin at index 0.
    /// </summary>
    private static int m_curPoz = -1;
    private static bool m_lastMathCase = false;
    private static string m_lastFindString = "";

    public MnpFindDlg(TextBox EditTextBox)
    {
      InitializeComponent();
      this.editTextBox = EditTextBox;
      findButton.IsEnabled = !String.IsNullOrEmpty(findTextBox.Text);
    }
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      this.findTextBox.Text = m_lastFindString;
      this.MatchCase.IsChecked = m_lastMathCase;
      this.findTextBox.Focus();
      this.findTextBox.SelectAll();
    }

    private void findText_TextChanged(object sender, TextChangedEventArgs e)
    {
      findButton.IsEnabled = !String.IsNullOrEmpty(findTextBox.Text);
      m_lastFindString = findTextBox.Text;
    }

    private void findButton_Click(object sender, RoutedEventArgs e)
    {
      m_lastMathCase = this.MatchCase.IsChecked == true;
      if (!findEnabled())
        return;
      m_curPoz++;
      m_curPoz = findAndSelect(true);
    }

    private void buttonCancel_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }
    private bool findEnabled()
    {
      if (this.editTextBox == null || string.IsNullOrEmpty(this.editTextBox.Text) || string.IsNullOrEmpty(findTextBox.Text))
        return false;
      else
        return true;
    }
    private int findAndSelect(bool noFoundMessage)
    {
      if (!findEnabled())
        return -1;
      if (this.editTextBox == null || string.IsNullOrEmpty(this.editTextBox.Text))
        return -1;

      string toFind = this.findTextBox.Text;
      if (toFind == "") return -1;
      this.editTextBox.Focus();
      StringComparison comp = this.MatchCase.IsChecked == true ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
      // Example: text "abcabc", find "bc": start positions 0, 2 and 5 give 1, then 4, then 5 > 6-2
      // fails the bound, giving -1 and the message.
      int pos = m_curPoz >= 0 && (m_curPoz <= this.editTextBox.Text.Length - toFind.Length) ? this.editTextBox.Text.IndexOf(toFind, m_curPoz, comp) : -1;
      if (pos < 0)
      {
        if (noFoundMessage)
          MessageBox.Show("Не удаётся найти \"" + toFind + "\"");
        return -1;
      }
      this.editTextBox.SelectionStart = pos;
      this.editTextBox.SelectionLength = toFind.Length;
      return pos;
    }
  }
}
