/*
 * Opens the help file HELP\GEOLOGIA.chm, looked up one folder above the folder that holds the
 * assembly defining HolesDisp2, and shows a message box if Help.ShowHelp throws.
 */
using System;
using System.Windows.Forms;
using System.IO;
using HostMgd.EditorInput;

namespace GridForms
{
    public class HelpUtils
    {
        public void ShowHelp(Control ctrl)
        {
            String pth = Path.GetDirectoryName(typeof(HolesDisp2).Assembly.Location);
            try
            {
                // Drops a trailing backslash and keeps everything up to and including the last
                // one, so C:\App\bin becomes C:\App\. With no usable separator, or an empty string
                // that throws on indexing, the help path is left relative.
                if (pth[pth.Length - 1] == '\\')
                    pth = pth.Substring(0, pth.Length - 1);
                int i = pth.LastIndexOf('\\');
                if (i <= 0)
                    pth = "";
                else
                    pth = pth.Substring(0, i + 1);
            }
            catch
            {
                pth = "";
            }

            String strPath = pth + @"HELP\GEOLOGIA.chm";
            try
            {
                Help.ShowHelp(ctrl, strPath);

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Файл справки по геологии не найден");
            }
        }
    }
}
