/*
 * Loads a text file into an editor box, writes the box back to the same file on OK, and lets the
 * user choose and keep the editor font. The path given to the constructor drives both loading and
 * saving; with an empty path neither happens. One settings object is shared by the font dialog,
 * save and reset handlers, and SettingToEditor copies its font onto the text box. Only one find or
 * replace window can be open at a time, tracked in m_dlg.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Drawing.Text;
using System.Windows.Interop;
using System.Windows.Forms;

namespace JalvaRo
{
    /// <summary>
    /// Interaction logic for DrabevikTextEditor.xaml
    /// </summary>
    public partial class DrabevikTextEditor
    {

        /// <summary>
        /// The open find or replace window, or null; sharing one field makes the two windows
        /// exclusive.
        /// </summary>
        Window m_dlg = null;
        public WpfExt.SplitWpfBindObject bnd;

        JalvaRo.Properties.Settings m_settings = new JalvaRo.Properties.Settings();
        /// <summary>
        /// Converts points to WPF units of 1/96 inch: 96/72 = 4/3, so a 12-point font becomes size
        /// 16.
        /// </summary>
        const double fontSizeFactor = 4.0 / 3.0;

        string filePath = "";
        public DrabevikTextEditor(string FilePath)
        {
            filePath = FilePath;
            InitializeComponent();
            bnd = new WpfExt.SplitWpfBindObject(this);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            bnd.OnLoaded();
            // With no path, the title, checkbox and font stay as set in the markup.
            if(filePath == null || filePath.Length < 1)
            {
                return ;
            }

            Title = filePath;
            monoFontsOnly.IsChecked = m_settings.MonoFontOnly;

            string strToEditor = "";

            StreamReader rr = null;
            try
            {
                rr = new StreamReader(filePath, System.Text.Encoding.Default);
            }
            catch (Exception)
            {
                rr = null;
            }
            if (rr == null)
            {
                // Any exception while opening, such as a missing file, ends loading after this
                // message.
                System.Windows.MessageBox.Show("Ошибка при открытии файла\"" + filePath +  "\"!" , "СПЛИТ");
                return;
            }

            while (true)
            {
                string rstr = rr.ReadLine();
                if (rstr == null)
                    break;

                // ReadLine drops line endings, so each line gets CRLF back; a last line without a
                // break also ends with CRLF after a save.
                strToEditor += rstr;
                strToEditor += "\r\n";
            }

            rr.Close();

            EditorTextBox.Text = strToEditor;
            SettingToEditor();

            // Turning undo off and on again clears the undo stack, so loading the file cannot be
            // undone and Undo starts disabled.
            EditorTextBox.IsUndoEnabled = false;
            EditorTextBox.IsUndoEnabled = true;
            UndoMenuItem.IsEnabled = false;
            EditorTextBox.Focus();
        }

        private void Window_LostFocus(object sender, RoutedEventArgs e)
        {
            bnd.OnLostFocus(e);
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // The bind object runs first; the file is then overwritten in the same encoding used
            // for reading.
            bnd.OnOk();
            if (filePath == null || filePath.Length < 1)
                return;

            string strToFile = EditorTextBox.Text;
            if (strToFile == null)
                return ;
            try
            {
                StreamWriter wr = new StreamWriter(filePath, false, System.Text.Encoding.Default);
                if (wr == null)
                {
                    System.Windows.MessageBox.Show("    Ошибка при открытии файла\n\"" + filePath + "\"!", "СПЛИТ");
                    return;
                }

                wr.Write(strToFile);
                wr.Close();
            }
            catch (Exception)
            {
                // Reached when the file cannot be opened for writing or the write fails.
                System.Windows.MessageBox.Show("    Ошибка при сохранении файла\n\"" + filePath + "\"!\n    Возможно, файл защищен от записи.", "СПЛИТ");
            }
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            bnd.OnCancel();
        }

        private void Font_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FontDialog dlg = new System.Windows.Forms.FontDialog();
            if (dlg == null)
                return;
            dlg.AllowScriptChange = false;
            dlg.AllowVerticalFonts = false;
            // Limits the list to fixed-pitch fonts while the checkbox is ticked; an unset checkbox
            // counts as unticked.
            dlg.FixedPitchOnly = monoFontsOnly.IsChecked.GetValueOrDefault() == true;
            dlg.FontMustExist = true;
            dlg.MaxSize = 72;
            dlg.MinSize = 8;
            dlg.ShowEffects = false;
            dlg.Font = m_settings.EditorFont;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The choice changes only the in-memory settings; it persists when
                // Setting_Save_Click calls Save.
                m_settings.EditorFont = dlg.Font;
                SettingToEditor();
            }
        }

        private void Setting_Save_Click(object sender, RoutedEventArgs e)
        {
            // Save stores every value held by m_settings, including a font picked earlier in this
            // session.
            m_settings.MonoFontOnly = monoFontsOnly.IsChecked.GetValueOrDefault() == true;
            m_settings.Save();
            System.Windows.MessageBox.Show("Настройки сохранены!", "СПЛИТ");
        }

        private void Setting_Default_Click(object sender, RoutedEventArgs e)
        {
            // Reset restores default values, so the checkbox and the editor font are refreshed
            // from them.
            m_settings.Reset();
            monoFontsOnly.IsChecked = m_settings.MonoFontOnly;
            SettingToEditor();
            System.Windows.MessageBox.Show("Настройки сброшены!", "СПЛИТ");
        }

        private void SettingToEditor()
        {
            System.Drawing.Font dlgfnt = m_settings.EditorFont;
            if (dlgfnt == null)
                return;
            EditorTextBox.FontFamily = new FontFamily(dlgfnt.Name);
            EditorTextBox.FontSize = dlgfnt.Size * fontSizeFactor;
            EditorTextBox.FontWeight = dlgfnt.Bold ? FontWeights.Bold : FontWeights.Normal;
            EditorTextBox.FontStyle = dlgfnt.Italic ? FontStyles.Italic : FontStyles.Normal;
        }
 
        private void EditorTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Both menu items follow the text box's own undo and redo stacks after each edit.
            UndoMenuItem.IsEnabled = EditorTextBox.CanUndo;
            RedoMenuItem.IsEnabled = EditorTextBox.CanRedo;
        }

        private void DoFindCommand(object sender, ExecutedRoutedEventArgs e)
        {
            // Does nothing while a find or replace window is already open or the text is empty.
            if(m_dlg!= null || string.IsNullOrEmpty(EditorTextBox.Text))
                return;

            m_dlg = new MnpFindDlg(EditorTextBox);
            m_dlg.Owner = this;
            m_dlg.Show();
            // Clearing the field on close lets the next find or replace command open a new window.
            m_dlg.Closed += (_sender, args) => m_dlg = null;
        }

        private void DoReplaceCommand(object sender, ExecutedRoutedEventArgs e)
        {
            if (m_dlg != null || string.IsNullOrEmpty(EditorTextBox.Text))
                return;

            m_dlg = new MnpReplaceDlg(EditorTextBox);
            m_dlg.Owner = this;
            m_dlg.Show();
            m_dlg.Closed += (_sender, args) => m_dlg = null;
        }

        private void CanExecuteFindCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enables the command only while there is text to search; the execute handlers check
            // this again.
            e.CanExecute = (!string.IsNullOrEmpty(EditorTextBox.Text));
        }
    }
}
