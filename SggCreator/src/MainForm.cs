/*
 * Edits a list of SGG records kept in an XML file, through a grid on the main form. On load, the
 * file under the project path is read, or the user is asked for another one, and each SGG element
 * becomes one grid row. Saving clears the XmlDocument and rebuilds it from the grid rows before
 * writing. Menu commands copy, cut and paste single rows through a one-record buffer, renumber
 * rows after any change to row order, and run five checks whose results are shown in a TestForm.
 * Grid row 0 is the header, so every loop over grid rows starts at 1 and skips the row whose IsNew
 * is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using C1.Win.C1FlexGrid;
namespace SggCreator
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Holds the XML of the current file. LoadSggFile and the open handler fill it, and
        /// SaveData clears and rebuilds it before each write, so it matches the grid only right
        /// after a load or a save.
        /// </summary>
        public XmlDocument  SggDocument;
        /// <summary>
        /// Prefix joined straight to "SGG.xml" with no separator added, so it must end in one:
        /// "C:\proj\" gives "C:\proj\SGG.xml", while "C:\proj" would give "C:\projSGG.xml".
        /// </summary>
        String projectPath = "";
        /// <summary>
        /// Path of the current file. It is the default name in both save dialogs and the target of
        /// the unprompted save in the open handler. It is set from projectPath on load, by
        /// SelectFile, and by the open handler only after a load succeeds.
        /// </summary>
        private String _sggFile = "";
        /// <summary>
        /// One-record clipboard shared by the copy, delete and paste handlers. It stays null until
        /// the first copy or delete, which also enables the paste item; later copies overwrite this
        /// same instance instead of creating a new one.
        /// </summary>
        private SGG _bufferSgg;
        //======================================================================================================================================
        //Конструктор
        //======================================================================================================================================
        public MainForm(string pth)
        {
            projectPath = pth;

            SggDocument = new XmlDocument();
            // With whitespace not preserved, indentation between elements is dropped on load. An
            // indented file then gives readXMLsgg element children rather than whitespace nodes,
            // which would end its loops.
            SggDocument.PreserveWhitespace = false;
            _bufferSgg = null;           
            InitializeComponent();
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Row 0 is the header row; switching off its resizing keeps its height fixed while the
            // grid-wide AllowResizing still applies to the data rows.
            SggTable.Rows[0].AllowResizing = false;
            // The default file sits directly under the project path; LoadSggFile falls back to
            // asking the user when it is missing or unreadable.
            _sggFile = projectPath + "SGG.xml";
            LoadSggFile();
        }

        private void LoadSggFile()
        {
            // Loops until a file loads or the user cancels. A missing file, a missing directory or
            // malformed XML each lead to SelectFile: true retries with the newly chosen path, and
            // false means the form is already closing, so the loop stops. Other exceptions are not
            // caught here.
            while (true)
            {
                try
                {
                    SggDocument.Load(_sggFile);
                    // LoadTable runs only after Load succeeds, so a file that fails to parse never
                    // reaches the grid.
                    LoadTable();
                    break;
                }
                catch (FileNotFoundException)
                {
                    if (SelectFile()) continue;
                    else break;
                }
                catch (DirectoryNotFoundException)
                {
                    if (SelectFile()) continue;
                    else break;
                }
                catch (XmlException)
                {
                    if (SelectFile()) continue;
                    else break;
                }
            }
        }

        private void LoadTable()
        {
            XmlNode currentNode;
            // Walks one fixed shape, the one SaveData writes: an XML declaration first, then the
            // root element as its next sibling, whose first child must be an element named
            // SggList. Any other shape returns silently, adding no rows and showing no message.
            currentNode = SggDocument.FirstChild; //XmlDeclaration
            if (currentNode == null) return;
            if (currentNode.NodeType != XmlNodeType.XmlDeclaration) return;
            // Only the presence of a node after the declaration is checked here, not the root
            // element's name.
            currentNode = currentNode.NextSibling; //SGGlist
            if (currentNode == null) return;
            currentNode = currentNode.FirstChild; //SggList
            if (currentNode == null) return;
            if (currentNode.NodeType != XmlNodeType.Element || !currentNode.Name.Equals ("SggList")) return;
            readXMLsgg(currentNode);
            // Rows are sized once, after every row has been filled, rather than as each row is
            // added.
            SggTable.AutoSizeRows();
        }
        //****************************************************************************
        // Чтение списка СГГ
        //****************************************************************************
        private void readXMLsgg(XmlNode currentNode)
        {
            // Turns each SGG child of the SggList node into one grid row. Reading stops at the
            // first child that is not an SGG element, and inside an SGG at the first child that is
            // not an element; rows added before that point stay in the grid.
            if (currentNode.NodeType != XmlNodeType.Element) return;

            // i is both the grid row index and the number shown, so the first SGG goes to row 1
            // under header row 0. Rows.Add appends while SetData addresses row i, so the two agree
            // only while the grid held just the header row before loading, as the open handler
            // arranges with RemoveRange.
            int i = 1;
            foreach (XmlNode childNode in currentNode.ChildNodes)
            {
                if (childNode.NodeType != XmlNodeType.Element) return;
                if (!childNode.Name.Equals("SGG")) return;
                // A fresh SGG per element means a field whose child element is absent keeps SGG's
                // own default, and any element name not in the switch is ignored.
                SGG Sgg = new SGG();  //создаем новую реализацию СГГ
                
                //*** записываем данные в СГГ ***
                foreach (XmlNode childNode1 in childNode.ChildNodes)
                {
                    if (childNode1.NodeType != XmlNodeType.Element) return;
                    // Names match exactly and case-sensitively; when a name repeats inside one
                    // SGG, the later element's text overwrites the earlier one.
                    switch (childNode1.Name)
                    {
                        case "StrGroup":
                            Sgg.StrGroup = childNode1.InnerText;
                            break;
                        case "Naimen":
                            Sgg.Naimen = childNode1.InnerText;
                            break;
                        case "Description":
                            Sgg.Description = childNode1.InnerText;
                            break;
                        case "Density":
                            Sgg.Density = childNode1.InnerText;
                            break;
                        case "OneScoopDevelop":
                            Sgg.OneScoopDevelop = childNode1.InnerText;
                            break;
                        case "TrZepDevelop":
                            Sgg.TrZepDevelop = childNode1.InnerText;
                            break;
                        case "TrRotDevelop":
                            Sgg.TrRotDevelop = childNode1.InnerText;
                            break;
                        case "ScrepDevelop":
                            Sgg.ScrepDevelop = childNode1.InnerText;
                            break;
                        case "BuldDevelop":
                            Sgg.BuldDevelop = childNode1.InnerText;
                            break;
                        case "GreidDevelop":
                            Sgg.GreidDevelop = childNode1.InnerText;
                            break;
                        case "GrElevDevelop":
                            Sgg.GrElevDevelop = childNode1.InnerText;
                            break;
                        case "KranDevelop":
                            Sgg.KranDevelop = childNode1.InnerText;
                            break;
                        case "HandDevelop":
                            Sgg.HandDevelop = childNode1.InnerText;
                            break;
                        case "KlinDevelop":
                            Sgg.KlinDevelop = childNode1.InnerText;
                            break;
                        case "ProrDevelop":
                            Sgg.ProrDevelop = childNode1.InnerText;
                            break;
                        case "Prim":
                            Sgg.Prim = childNode1.InnerText;
                            break;
                    }
                }

                //*** вносим данные в таблицу ***
                Row row = SggTable.Rows.Add();
                // Column 0 holds the row number. Columns 1 to 16 follow the same field order that
                // SaveData reads back by the same indexes, so changing one order means changing
                // the other.
                row["Number"] = i;
                SggTable.SetData(i, 1, Sgg.StrGroup);
                SggTable.SetData(i, 2, Sgg.Naimen);
                SggTable.SetData(i, 3, Sgg.Description);
                SggTable.SetData(i, 4, Sgg.Density);
                SggTable.SetData(i, 5, Sgg.OneScoopDevelop);
                SggTable.SetData(i, 6, Sgg.TrZepDevelop);
                SggTable.SetData(i, 7, Sgg.TrRotDevelop);
                SggTable.SetData(i, 8, Sgg.ScrepDevelop);
                SggTable.SetData(i, 9, Sgg.BuldDevelop);
                SggTable.SetData(i, 10, Sgg.GreidDevelop);
                SggTable.SetData(i, 11, Sgg.GrElevDevelop);
                SggTable.SetData(i, 12, Sgg.KranDevelop);
                SggTable.SetData(i, 13, Sgg.HandDevelop);
                SggTable.SetData(i, 14, Sgg.KlinDevelop);
                SggTable.SetData(i, 15, Sgg.ProrDevelop);
                SggTable.SetData(i, 16, Sgg.Prim);

                i++;
            }
        }        
        //****************************************************************************
        // Выбор файла
        //****************************************************************************
        private bool SelectFile()
        {
            // Opens in the program's base directory with the default name each time. On OK the
            // chosen path replaces _sggFile and true is returned; on cancel the form is closed and
            // false tells LoadSggFile to stop retrying.
            openFileDialog1.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            openFileDialog1.FileName = "SGG.xml";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                _sggFile = openFileDialog1.FileName;
                return true;
            }
            else
            {
                Close();
                return false;
            }
        }

        private void OKbutton_Click(object sender, EventArgs e)
        {
            // Yes opens the save dialog at the current file. The form closes in every case,
            // including when the save dialog is cancelled, and then nothing is written.
            DialogResult result = MessageBox.Show("Сохранить изменения?", "Запрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result== DialogResult.Yes)
            {
                saveFileDialog1.FileName = _sggFile;
                result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.OK) SaveData(saveFileDialog1.FileName);
            }
            Close();
        }

        private void CANCELbutton_Click(object sender, EventArgs e)
        {
            // Closes without asking, so edits in the grid are not written.
            Close();
        }

        public void SaveData(String fName)
        {
            // Commits any cell still being edited, so its value is in the grid before the rows are
            // read.
            SggTable.FinishEditing();
            // Clears the whole document, declaration included, so the file is rebuilt from the
            // grid alone and nothing read from the loaded file carries over.
            SggDocument.RemoveAll();
            SggDocument.AppendChild(SggDocument.CreateXmlDeclaration("1.0", "utf-8", ""));
            // Builds the declaration, an SGGlist root, an SggList element and one SGG per row,
            // which is the exact shape LoadTable expects when it reads the file back.
            XmlNode nodesgg = SggDocument.AppendChild(SggDocument.CreateElement("SGGlist"));
            if (nodesgg.Attributes != null)
            {
                // The xsi and xsd namespace declarations are added as plain attributes on the
                // root; LoadTable does not read them.
                XmlAttribute attr1 = nodesgg.Attributes.Append(SggDocument.CreateAttribute("xmlns:xsi"));
                attr1.Value = "http://www.w3.org/2001/XMLSchema-instance";
                XmlAttribute attr2 = nodesgg.Attributes.Append(SggDocument.CreateAttribute("xmlns:xsd"));
                attr2.Value = "http://www.w3.org/2001/XMLSchema";
            }
            XmlNode nodeCell = nodesgg.AppendChild(SggDocument.CreateElement("SggList"));
            for (int i = 1; i < SggTable.Rows.Count; i++)
            {
                Row row = SggTable.Rows[i];
                // The add-new row is skipped so that the empty input row is not saved as a blank
                // SGG.
                if (row.IsNew) continue;
                SGG Sgg = new SGG();
                // Convert.ToString turns a null cell into an empty string, so an empty cell is
                // written as an element with no text and reads back as an empty string.
                Sgg.StrGroup = Convert.ToString(SggTable.GetData(i, 1));
                Sgg.Naimen = Convert.ToString(SggTable.GetData(i, 2));
                Sgg.Description = Convert.ToString(SggTable.GetData(i, 3));
                Sgg.Density = Convert.ToString(SggTable.GetData(i, 4));
                Sgg.OneScoopDevelop = Convert.ToString(SggTable.GetData(i, 5));
                Sgg.TrZepDevelop = Convert.ToString(SggTable.GetData(i, 6));
                Sgg.TrRotDevelop = Convert.ToString(SggTable.GetData(i, 7));
                Sgg.ScrepDevelop = Convert.ToString(SggTable.GetData(i, 8));
                Sgg.BuldDevelop = Convert.ToString(SggTable.GetData(i, 9));
                Sgg.GreidDevelop = Convert.ToString(SggTable.GetData(i, 10));
                Sgg.GrElevDevelop = Convert.ToString(SggTable.GetData(i, 11));
                Sgg.KranDevelop = Convert.ToString(SggTable.GetData(i, 12));
                Sgg.HandDevelop = Convert.ToString(SggTable.GetData(i, 13));
                Sgg.KlinDevelop = Convert.ToString(SggTable.GetData(i, 14));
                Sgg.ProrDevelop = Convert.ToString(SggTable.GetData(i, 15));
                Sgg.Prim = Convert.ToString(SggTable.GetData(i, 16));

                // Child elements are written in a fixed order, but readXMLsgg matches them by
                // name, so loading does not depend on that order.
                XmlNode nodePole = nodeCell.AppendChild(SggDocument.CreateElement("SGG"));
                XmlNode nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("StrGroup"));
                nodeTemp.InnerText = Sgg.StrGroup;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("Naimen"));
                nodeTemp.InnerText = Sgg.Naimen;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("Description"));
                nodeTemp.InnerText = Sgg.Description;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("Density"));
                nodeTemp.InnerText = Sgg.Density;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("OneScoopDevelop"));
                nodeTemp.InnerText = Sgg.OneScoopDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("TrZepDevelop"));
                nodeTemp.InnerText = Sgg.TrZepDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("TrRotDevelop"));
                nodeTemp.InnerText = Sgg.TrRotDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("ScrepDevelop"));
                nodeTemp.InnerText = Sgg.ScrepDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("BuldDevelop"));
                nodeTemp.InnerText = Sgg.BuldDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("GreidDevelop"));
                nodeTemp.InnerText = Sgg.GreidDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("GrElevDevelop"));
                nodeTemp.InnerText = Sgg.GrElevDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("KranDevelop"));
                nodeTemp.InnerText = Sgg.KranDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("HandDevelop"));
                nodeTemp.InnerText = Sgg.HandDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("KlinDevelop"));
                nodeTemp.InnerText = Sgg.KlinDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("ProrDevelop"));
                nodeTemp.InnerText = Sgg.ProrDevelop;
                nodeTemp = nodePole.AppendChild(SggDocument.CreateElement("Prim"));
                nodeTemp.InnerText = Sgg.Prim;
            }

            SggDocument.Save(fName);
        }
        private void открытьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current file. Only after a file is chosen is the user asked
            // about saving, and Yes writes the grid straight to _sggFile with no save dialog,
            // before the new file is read.
            openFileDialog1.FileName = _sggFile;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                result = MessageBox.Show("Сохранить изменения?", "Запрос", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    SaveData(_sggFile);
                }
                
                try
                {
                    // Load comes first, so if it throws, _sggFile and the grid keep their old
                    // contents and only a warning is shown.
                    SggDocument.Load(openFileDialog1.FileName);
                    _sggFile = openFileDialog1.FileName;
                    // Removes every data row but keeps header row 0, so LoadTable's row indexes
                    // start again at 1; for a grid of 5 rows this removes rows 1 to 4.
                    SggTable.Rows.RemoveRange(1,SggTable.Rows.Count - 1);
                    LoadTable();
                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Файл " + openFileDialog1.FileName + " не найден.", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (DirectoryNotFoundException)
                {
                    MessageBox.Show("Директория файла " + openFileDialog1.FileName + " не найдена.", "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (XmlException)
                {
                    MessageBox.Show("Ошибка открытия файла " + openFileDialog1.FileName, "Предупреждение", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void сохранитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chosen path is not stored in _sggFile, so later dialogs still default to the
            // loaded file.
            saveFileDialog1.FileName = _sggFile;
            DialogResult result= saveFileDialog1.ShowDialog();
            if(result == DialogResult.OK)
                SaveData(saveFileDialog1.FileName);
        }

        private void проверкаToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the five checks in a fixed order into one TestForm. Each writes a heading, then
            // an OK line or its list of findings, then calls addLine, and the form is shown
            // modally only after all of them have run.
            TestForm form = new TestForm();
            TestStrGr(form);
            TestNaimen(form);
            TestDescription(form);
            TestStrGrCoincidence(form);
            TestNaimenCoincidence(form);

            form.ShowDialog();
        }

        //======================================================================================================================================
        //Тесты проверки
        //======================================================================================================================================

        //Тест на отсутствие обозначения строительных групп
        private void TestStrGr(TestForm form)
        {
            form.addMessage("Отсутствие обозначения строительных групп:\r\n");
            // Collects the grid index of every data row whose StrGr cell is null, empty or only
            // whitespace, or fails to convert; any such row fails the check. With rows 2 and 5
            // blank, nums holds 2 and 5.
            bool ok = true;
            List<Int32> nums = new List<Int32>();

            for (int i = 1; i < SggTable.Rows.Count; i++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue; //пропускаем строку ввода
                object cell = row["StrGr"];
                if (cell == null)
                {
                    nums.Add(i); //это ошибка
                    ok = false;
                }
                else
                {
                    try
                    {
                        String val = Convert.ToString(cell);
                        val = val.Trim();
                        if (String.IsNullOrEmpty(val))
                        {
                            nums.Add(i); //это ошибка
                            ok = false;
                        }
                    }
                    catch
                    {
                        nums.Add(i);
                        ok = false;
                    }
                }
            }
            if (ok) form.addMessage("   проверено: OK\r\n");
            else form.addMessage(INFOTYPE.NOSTRGR, nums);

            form.addLine();
        }
        //Тест на отсутствие названия строительных групп
        private void TestNaimen(TestForm form)
        {
            form.addMessage("Отсутствие наименования строительных групп:\r\n");
            bool ok = true;
            List<String> nums = new List<String>();

            for (int i = 1; i < SggTable.Rows.Count; i++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue; //пропускаем строку ввода
                object cell = row["StrGr"];
                // Each failing row is named by its StrGr value or, when that is null or empty, by
                // a label with its row index, because a row without a designation has nothing else
                // to name it by.
                String groupName;
                if (cell == null) groupName = "нет обозначения( строка №" + i + ")";
                else 
                {
                    try
                    {
                        groupName = Convert.ToString(cell);
                        if (String.IsNullOrEmpty(groupName))
                            groupName="нет обозначения( строка №" + i + ")";
                    }
                    catch
                    {
                        groupName = "нет обозначения( строка №" + i + ")";
                    }
                }  

                // The check itself is on the Naimen cell: null, empty after trimming, or a failed
                // conversion adds the row's name to the list.
                cell = row["Naimen"];
                if (cell == null) 
                {
                    nums.Add(groupName); //это ошибка
                    ok = false;
                }
                else
                {
                    try
                    {
                        String val = Convert.ToString(cell);
                        val = val.Trim();
                        if (String.IsNullOrEmpty(val))
                        {
                            nums.Add(groupName); //это ошибка
                            ok = false;
                        }
                    }
                    catch
                    {
                        nums.Add(groupName);
                        ok = false;
                    }
                }
            }
            if (ok) form.addMessage("   проверено: OK\r\n");
            else form.addMessage(INFOTYPE.NONAIMEN, nums);

            form.addLine();
        }
        //Тест на отсутствие характеристики строительных групп
        private void TestDescription(TestForm form)
        {
            form.addMessage("Отсутствие характеристики строительных групп:\r\n");
            // Follows the same steps as TestNaimen but checks the Har cell; failing rows are
            // reported by designation or by the row-number label.
            bool ok = true;
            List<String> nums = new List<String>();

            for (int i = 1; i < SggTable.Rows.Count; i++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue; //пропускаем строку ввода
                object cell = row["StrGr"];
                String groupName;
                if (cell == null) groupName = "нет обозначения( строка №" + i + ")";
                else
                {
                    try
                    {
                        groupName = Convert.ToString(cell);
                        if (String.IsNullOrEmpty(groupName))
                            groupName = "нет обозначения( строка №" + i + ")";
                    }
                    catch
                    {
                        groupName = "нет обозначения( строка №" + i + ")";
                    }
                }  

                cell = row["Har"];
                if (cell == null) 
                {
                    nums.Add(groupName); //это ошибка
                    ok = false;
                }
                else
                {
                    try
                    {
                        String val = Convert.ToString(cell);
                        val = val.Trim();
                        if (String.IsNullOrEmpty(val))
                        {
                            nums.Add(groupName); //это ошибка
                            ok = false;
                        }
                    }
                    catch
                    {
                        nums.Add(groupName);
                        ok = false;
                    }
                }
            }
            if (ok) form.addMessage("   проверено: OK\r\n");
            else form.addMessage(INFOTYPE.NODESCRIPTION, nums);

            form.addLine();
        }
        //Тест на совпадения обозначения строительных групп
        private void TestStrGrCoincidence(TestForm form)
        {
            form.addMessage("Совпадение обозначения строительных групп:\r\n");
            bool ok = true;
            List<CoinStrGrRecord> nums = new List<CoinStrGrRecord>();
            // Collects every non-blank, trimmed designation. Each distinct value is then counted
            // against all rows of the grid.
            List<String> groupNameMas = new List<string>();
            //добавляем все обозначения
            for (int i = 1; i < SggTable.Rows.Count; i++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue; //пропускаем строку ввода
                object cell = row["StrGr"];
                if (cell != null)
                {
                    try
                    {
                        String groupName = Convert.ToString(cell);
                        groupName = groupName.Trim();
                        if (!String.IsNullOrEmpty(groupName))
                            groupNameMas.Add(groupName); 
                    }
                    catch { }
                }
            }
            //проверяем на совпадения
            for (int i = 0; i < groupNameMas.Count; i++)
            {
                // Worked case: designations "A", " A" and "B" in rows 1 to 3 trim to A, A, B. At i
                // = 0 the scan finds A in rows 1 and 2, so it is reported; at i = 1 IndexOf
                // returns 0 and the value is skipped; at i = 2 B matches only row 3 and is not
                // reported.
                string groupName = groupNameMas[i];
                if (groupNameMas.IndexOf(groupName) != i) continue; //уже проверено
                CoinStrGrRecord record = new CoinStrGrRecord();
                record.StrGr = groupName;
                //ищем на сколько строк повторяются обозначения
                for (int j = 1; j < SggTable.Rows.Count; j++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
                {
                    Row row = SggTable.Rows[j];
                    if (row.IsNew) continue; //пропускаем строку ввода
                    object cell = row["StrGr"];
                    if (cell != null)
                    {
                        try
                        {
                            String strCur = Convert.ToString(cell);
                            strCur = strCur.Trim();
                            if (!String.IsNullOrEmpty(strCur))
                            {
                                // Comparison is exact and case-sensitive after trimming both
                                // sides, so "a" and "A" count as different designations.
                                if (strCur.Equals(groupName))
                                {
                                    record.RowNums.Add(j);
                                }
                            }
                        }
                        catch { }
                    }
                }
                // Only a designation found in more than one row is a finding; the record lists
                // every matching row index.
                if (record.RowNums.Count > 1)
                {
                    ok = false;
                    nums.Add(record);
                }
            }
            if (ok) form.addMessage("   проверено: OK\r\n");
            else form.addMessage(INFOTYPE.COINSTRGR, nums);

            form.addLine();
        }
        //Тест на совпадения названия строительных групп
        private void TestNaimenCoincidence(TestForm form)
        {
            form.addMessage("Совпадение наименований строительных групп:\r\n");
            bool ok = true;
            List<CoinNaimenRecord> nums = new List<CoinNaimenRecord>();
            // Follows the same steps as the designation check but keys on the trimmed Naimen
            // value. For each matching row it records that row's StrGr designation, or the
            // row-number label, instead of the row index.
            List<String> naimenMas = new List<string>();
            //добавляем все наименования
            for (int i = 1; i < SggTable.Rows.Count; i++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue; //пропускаем строку ввода
                object cell = row["Naimen"];
                if (cell != null)
                {
                    try
                    {
                        String naimen = Convert.ToString(cell);
                        naimen = naimen.Trim();
                        if (!String.IsNullOrEmpty(naimen))
                            naimenMas.Add(naimen); 
                    }
                    catch { }
                }
            }
            //проверяем на совпадения
            for (int i = 0; i < naimenMas.Count; i++)
            {
                string naimen = naimenMas[i];
                if (naimenMas.IndexOf(naimen) != i) continue; //уже проверено
                CoinNaimenRecord record = new CoinNaimenRecord();
                record.Naimen = naimen;
                //ищем на сколько строк повторяются наименования
                for (int j = 1; j < SggTable.Rows.Count; j++) //строки начинаются с 1, т.к. 0 - это заголовочная строка
                {
                    Row row = SggTable.Rows[j];
                    if (row.IsNew) continue; //пропускаем строку ввода
                    object cell = row["Naimen"];
                    if (cell != null)
                    {
                        try
                        {
                            String strCur = Convert.ToString(cell);
                            strCur = strCur.Trim();
                            if (!String.IsNullOrEmpty(strCur))
                            {
                                if (strCur.Equals(naimen))
                                {
                                    cell = row["StrGr"];
                                    String groupName;
                                    if (cell == null) groupName = "нет обозначения( строка №" + j + ")";
                                    else
                                    {
                                        try
                                        {
                                            groupName = Convert.ToString(cell);
                                            if (String.IsNullOrEmpty(groupName))
                                                groupName = "нет обозначения( строка №" + j + ")";
                                        }
                                        catch
                                        {
                                            groupName = "нет обозначения( строка №" + j + ")";
                                        }
                                    }  
                                    record.StrGroups.Add(groupName);
                                }
                            }
                        }
                        catch { }
                    }
                }
                // A name is reported when two or more rows share it. The list holds one entry per
                // row, so two such rows with the same designation still count as two.
                if (record.StrGroups.Count > 1)
                {
                    ok = false;
                    nums.Add(record);
                }
            }
            if (ok) form.addMessage("   проверено: OK\r\n");
            else form.addMessage(INFOTYPE.COINNAIMEN, nums);

            form.addLine();
        }
        //перенумеровываем строки
        private void RenumberRows()
        {
            // Writes each data row's own index into column 0, so after any insert, delete or drag
            // the numbers run 1, 2, 3 with no gaps; the add-new row gets no number.
            for (int i = 1; i < SggTable.Rows.Count; i++)
            {
                Row row = SggTable.Rows[i];
                if (row.IsNew) continue;
                SggTable.SetData(i, 0, i);
            }
        }
        /// <summary>
        /// Renumbering follows every change to row order made by the grid itself: a row added
        /// through the add-new row, a row deleted in the grid, or a row dragged to a new place.
        /// </summary>
        private void SggTable_AfterAddRow(object sender, RowColEventArgs e)
        {
            RenumberRows();
        }

        private void SggTable_AfterDeleteRow(object sender, RowColEventArgs e)
        {
            RenumberRows();
        }

        private void SggTable_AfterDragRow(object sender, DragRowColEventArgs e)
        {
            RenumberRows();
        }

        private void копированиеСтрокиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SggTable.Row is the current row; a value below 1 covers the header and no selection,
            // and it is ignored along with an index past the end.
            if (SggTable.Row <= 0 || SggTable.Row >= SggTable.Rows.Count)
                return;
            // Committing the edit first makes a value still being typed part of the copy.
            SggTable.FinishEditing();
            Row row = SggTable.Rows[SggTable.Row];
            // The add-new row holds no record and is not copied.
            if (row.IsNew) return;
            //переносим данные в буфер

            if (_bufferSgg == null)
            {
                // The buffer is created once; enabling the paste item here is what makes it
                // usable, since InitializeComponent starts it disabled.
                _bufferSgg = new SGG();
                вставкаСтрокиToolStripMenuItem.Enabled = true;
            }
            // Fields are read here by column key, while load and save use column indexes; both
            // depend on the column layout that InitializeComponent takes from the resources.
            _bufferSgg.StrGroup = Convert.ToString(row["StrGr"]);
            _bufferSgg.Naimen = Convert.ToString(row["Naimen"]);
            _bufferSgg.Description = Convert.ToString(row["Har"]);
            _bufferSgg.Density = Convert.ToString(row["Pl"]);
            _bufferSgg.OneScoopDevelop = Convert.ToString(row["RO"]);
            _bufferSgg.TrZepDevelop = Convert.ToString(row["RTZ"]);
            _bufferSgg.TrRotDevelop = Convert.ToString(row["RTR"]);
            _bufferSgg.ScrepDevelop = Convert.ToString(row["RS"]);
            _bufferSgg.BuldDevelop = Convert.ToString(row["RB"]);
            _bufferSgg.GreidDevelop = Convert.ToString(row["RG"]);
            _bufferSgg.GrElevDevelop = Convert.ToString(row["RGEL"]);
            _bufferSgg.KranDevelop = Convert.ToString(row["RKM"]);
            _bufferSgg.HandDevelop = Convert.ToString(row["RV"]);
            _bufferSgg.KlinDevelop = Convert.ToString(row["RYHL"]);
            _bufferSgg.ProrDevelop = Convert.ToString(row["NP"]);
            _bufferSgg.Prim = Convert.ToString(row["Prim"]);
        }

        private void удалениеСтрокиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SggTable.Row <= 0 || SggTable.Row >= SggTable.Rows.Count)
                return;
            // Works like copy and then removes the row. The removed record stays in the buffer, so
            // a delete followed by a paste moves a row.
            SggTable.FinishEditing();
            //удаляем строку из таблицы
            Row row = SggTable.Rows[SggTable.Row];
            if (row.IsNew) return;
            //переносим данные в буфер
            if (_bufferSgg == null)
            {
                _bufferSgg = new SGG();
                вставкаСтрокиToolStripMenuItem.Enabled = true;
            }
            _bufferSgg.StrGroup = Convert.ToString(row["StrGr"]);
            _bufferSgg.Naimen = Convert.ToString(row["Naimen"]);
            _bufferSgg.Description = Convert.ToString(row["Har"]);
            _bufferSgg.Density = Convert.ToString(row["Pl"]);
            _bufferSgg.OneScoopDevelop = Convert.ToString(row["RO"]);
            _bufferSgg.TrZepDevelop = Convert.ToString(row["RTZ"]);
            _bufferSgg.TrRotDevelop = Convert.ToString(row["RTR"]);
            _bufferSgg.ScrepDevelop = Convert.ToString(row["RS"]);
            _bufferSgg.BuldDevelop = Convert.ToString(row["RB"]);
            _bufferSgg.GreidDevelop = Convert.ToString(row["RG"]);
            _bufferSgg.GrElevDevelop = Convert.ToString(row["RGEL"]);
            _bufferSgg.KranDevelop = Convert.ToString(row["RKM"]);
            _bufferSgg.HandDevelop = Convert.ToString(row["RV"]);
            _bufferSgg.KlinDevelop = Convert.ToString(row["RYHL"]);
            _bufferSgg.ProrDevelop = Convert.ToString(row["NP"]);
            _bufferSgg.Prim = Convert.ToString(row["Prim"]);
            // Removal comes after the buffer is filled from the row; renumbering then closes the
            // gap left in column 0.
            SggTable.Rows.Remove(SggTable.Row);
            RenumberRows();
            return;
        }

        private void вставкаСтрокиToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste needs a filled buffer and a current row in range. The add-new row also passes
            // the range check, so a paste there inserts above it.
            if (_bufferSgg == null)
                return;
            if (SggTable.Row <= 0 || SggTable.Row >= SggTable.Rows.Count)
                return;
            SggTable.FinishEditing();
            // Insert puts the new row at the current index and pushes the current row down: with
            // row 3 current, the pasted record becomes row 3 and the old row 3 becomes row 4.
            // Renumbering runs before the fields are set, and the buffer is left unchanged, so one
            // record can be pasted many times.
            Row row = SggTable.Rows.Insert(SggTable.Row);
            RenumberRows();
            row["StrGr"] = _bufferSgg.StrGroup;
            row["Naimen"] = _bufferSgg.Naimen;
            row["Har"] = _bufferSgg.Description;
            row["Pl"] = _bufferSgg.Density;
            row["RO"] = _bufferSgg.OneScoopDevelop;
            row["RTZ"] = _bufferSgg.TrZepDevelop;
            row["RTR"] = _bufferSgg.TrRotDevelop;
            row["RS"] = _bufferSgg.ScrepDevelop;
            row["RB"] = _bufferSgg.BuldDevelop;
            row["RG"] = _bufferSgg.GreidDevelop;
            row["RGEL"] = _bufferSgg.GrElevDevelop;
            row["RKM"] = _bufferSgg.KranDevelop;
            row["RV"] = _bufferSgg.HandDevelop;
            row["RYHL"] = _bufferSgg.KlinDevelop;
            row["NP"] = _bufferSgg.ProrDevelop;
            row["Prim"] = _bufferSgg.Prim;
        }

    }
}
