/*
 * Builds, shows and saves a text report of data checks. Callers append to infoText through
 * addMessage and addLine. Each typed addMessage overload turns a list into indented lines only
 * when its INFOTYPE matches, and appends an empty string otherwise. On load, the collected text is
 * copied once into a read-only box, so it must be added before the form is shown. The save button
 * writes the box contents to a chosen .txt file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace SggCreator
{
    /// <summary>
    /// Picks the report section. NOSTRGR takes row numbers, NONAIMEN and NODESCRIPTION take group
    /// lists, and COINSTRGR and COINNAIMEN take duplicate records.
    /// </summary>
    public enum INFOTYPE { NOSTRGR, NONAIMEN, NODESCRIPTION, COINSTRGR, COINNAIMEN };

    public partial class TestForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Report text built up by the add methods; it is read only once, in TestForm_Load.
        /// </summary>
        public string infoText = "";

        public TestForm()
        {
            InitializeComponent();
        }

        private void TestForm_Load(object sender, EventArgs e)
        {
            info_box.Text = infoText;
            // Clearing the selection keeps the read-only text from showing as highlighted and puts
            // the caret at the start.
            info_box.Select(0, 0);
        }

        private void print_btn_Click(object sender, EventArgs e)
        {
            DialogResult result = saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Overwrites any existing file, since append is false, and writes with the system
                // default encoding; the saved text is what the box shows.
                StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.Default);
                sw.Write(info_box.Text);
                sw.Close();
            }
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void addMessage(string str)
        {
            infoText += str;
        }

        public void addLine()
        {
            // The line ends with CRLF because a multiline TextBox breaks lines only on \r\n.
            infoText += "-----------------------------------------------------\r\n";
        }

        public void addMessage(INFOTYPE infoType, List<int> recNums)
        {
            string rec_nums = "";
            if (infoType == INFOTYPE.NOSTRGR)
            {
                rec_nums = "    в строке № ";
                // Example: recNums [3, 7] gives "    в строке № 3, 7" followed by CRLF. An empty
                // list still gives the prefix and the newline.
                for (int i = 0; i < recNums.Count; i++)
                {
                    rec_nums += recNums[i];
                    if (i < recNums.Count-1)
                    {
                        rec_nums += ", ";
                    }
                }
                rec_nums += "\r\n";
            }
            addMessage(rec_nums);
        }

        public void addMessage(INFOTYPE infoType, List<string> strGroups)
        {
            string str_groups = "";
            // A missing name and a missing description share the same group-list format; any other
            // type appends nothing.
            if (infoType == INFOTYPE.NONAIMEN || infoType == INFOTYPE.NODESCRIPTION)
            {
                str_groups = "    в стр. группе ";
                for (int i = 0; i < strGroups.Count; i++)
                {
                    str_groups += strGroups[i];
                    if (i < strGroups.Count - 1)
                    {
                        str_groups += ", ";
                    }
                }

                str_groups += "\r\n";
            }
            addMessage(str_groups);
        }

        public void addMessage(INFOTYPE infoType, List<CoinStrGrRecord> records)
        {
            string coins = "";
            if (infoType == INFOTYPE.COINSTRGR)
            {
                if (records.Count > 0)
                {
                    // Each record gives two lines. For example, group 12 with rows 4 and 9 gives "
                    // строительная группа 12:" and then "        в строках № 4, 9".
                    for (int i = 0; i < records.Count; i++)
                    {
                        coins += "    строительная группа " + records[i].StrGr + ":\r\n";
                        coins += "        в строках № ";
                        for (int j = 0; j < records[i].RowNums.Count; j++)
                        {
                            coins += records[i].RowNums[j];
                            if (j < records[i].RowNums.Count - 1)
                            {
                                coins += ", ";
                            }
                        }

                        coins += "\r\n";
                    }
                }
            }
            addMessage(coins);
        }

        public void addMessage(INFOTYPE infoType, List<CoinNaimenRecord> records)
        {
            string coins = "";
            if (infoType == INFOTYPE.COINNAIMEN)
            {
                if (records.Count > 0)
                {
                    for (int i = 0; i < records.Count; i++)
                    {
                        coins += "    наименование " + records[i].Naimen + ":\r\n";
                        coins += "        в строительных группах ";
                        // Same layout as the COINSTRGR overload, but it lists the groups that
                        // share one name.
                        for (int j = 0; j < records[i].StrGroups.Count; j++)
                        {
                            coins += records[i].StrGroups[j];
                            if (j < records[i].StrGroups.Count - 1)
                            {
                                coins += ", ";
                            }
                        }

                        coins += "\r\n";
                    }
                }
            }
            addMessage(coins);
        }
    }

    public class CoinStrGrRecord
    {
        //строительная группа
        public string StrGr;
        //№ строки
        public List<int> RowNums;

        /// <summary>
        /// RowNums starts as an empty list, so the report loop can read its Count without a null
        /// check.
        /// </summary>
        public CoinStrGrRecord()
        {
            StrGr = "";
            RowNums = new List<int>();
        }
    }

    public class CoinNaimenRecord
    {
        //наименование
        public string Naimen;
        //строительная группа
        public List<string> StrGroups;

        public CoinNaimenRecord()
        {
            Naimen = "";
            StrGroups = new List<string>();
        }
    }

}
