/*
 * Assigns a soil hatch code to the current RGE row of c1FlexGrid1 and, if the user confirms,
 * copies the resulting consistency, building group and description into every hole layer that
 * references the same RGE number. Afterwards it either rebuilds the parent form's hole grid from
 * parent.tmpHoleDataSet or, when there is no parent, only sets the holesEdited flag. Separately, a
 * chain of helpers rewrites one building group code in the MN_SGG XML file. That chain runs
 * ModifySggXmlFile, then LoadSggFile (which calls SelectFile on failure), then ReplaceSgg, FindSgg
 * and ReplaceSggInNode, and finally SaveSggFile.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using C1.Win.C1FlexGrid;

namespace GridForms
{
    public partial class RGEworkSet : Form
    {
        /// <summary>
        /// The Hatch cell is written first, and Naimen is written only when it is empty and krName
        /// is not. Both writes stay in place even when the user later answers No, or when an
        /// exception inside the try ends the method silently through the empty catch.
        /// </summary>
        public void setNewGrunt(string codeString, string krName, string sggname, string sgg)
        {
            // The consistency is derived from the hatch code alone, so every layer that receives
            // this code gets the same consistency value.
            string consistence_value = GruntLibrary.getFirstPropertyValue(codeString);

            c1FlexGrid1.SetData(c1FlexGrid1.Row, "Hatch", codeString);
            //Имя выбираем, только если в РГЭ не было никого названия
            if(Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,"Naimen"))=="" && krName!="")
            {
                c1FlexGrid1.SetData(c1FlexGrid1.Row, "Naimen", krName);
            }
            
            try
            {
                //Проверим, есть ли такой грунт в выбанной скважине
                string num_IGE = Convert.ToString(c1FlexGrid1.GetData(c1FlexGrid1.Row,"Number"));
                // Scans the hole layers for any row whose "Номер в ИГР" equals the RGE Number
                // cell, compared as strings, and stops at the first match.
                bool finded_row = false;
                DataTable layers = holeLayers();
                for (int i = 0; i < layers.Rows.Count; i++)
                {
                    if (Convert.ToString(layers.Rows[i]["Номер в ИГР"]) == num_IGE)
                    {
                        finded_row = true;
                        break;
                    }
                }

                // If some layer already references this RGE, the change must be confirmed because
                // it spreads to all holes. Otherwise only the RGE row itself is updated, without
                // asking.
                if (finded_row) // такой грунт не первый раз в скважинах
                {
                    if (MessageBox.Show("Подтвердите изменение грунта\nво всех скважинах с данным РГЭ", "Предупреждение при изменении данных",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        //Заменим все строки
                        for (int i = 0; i < layers.Rows.Count; i++)
                        {
                            //параметры в скважине зависят только от консистенции
                            //в этом диалоге можно выбрать только условное обозначение грунта, на него ссылаются все остальные параметры
                            if (Convert.ToString(layers.Rows[i]["Номер в ИГР"]) == num_IGE) // эта строка содержит эту ссылку
                            {
                                // Only these four columns change in matching layers. Depths,
                                // thickness, index and notes stay untouched.
                                layers.Rows[i]["Консистенция"] = consistence_value;
                                layers.Rows[i]["Строительная группа"] = sgg;
                                layers.Rows[i]["Полное описание грунта"] = sggname;
                                layers.Rows[i]["Условное обозначение штриховки"] = codeString;
                            }
                        }
                        //Обновим грид. И уложим курсор на прежнееместо
                        if (parent == null)
                            ((RGEworkSet2)this).holesEdited = true;
                        else {
                        // The current row is saved because every data row is removed and added
                        // back below.
                        int savedRow = parent.c1FlexGrid2.Row;
                        // Removes every row except row 0, the fixed header row.
                        parent.c1FlexGrid2.Rows.RemoveRange(1, parent.c1FlexGrid2.Rows.Count - 1);
                        int CurrentRow = 0;
                        // Only layers of the hole named by parent.holeObozn are shown. Grid row
                        // CurrentRow + 1 skips the header, and column 0 gets a 1-based sequence,
                        // so the third matching layer lands in grid row 3 numbered 3. Column 1 is
                        // not filled.
                        for (int i = 0; i < parent.tmpHoleDataSet.Tables["РГЭ"].Rows.Count; i++)
                        {
                            if (Convert.ToString(parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["ОбознCкважины"]).Equals(parent.holeObozn))
                            {
                                parent.c1FlexGrid2.Rows.Add();
                                // A height of -1 resets the row to the default height before
                                // auto-sizing.
                                parent.c1FlexGrid2.Rows[CurrentRow + 1].Height = -1;
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 0, CurrentRow + 1);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 2, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Краткое наименование грунта"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 3, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Номер в ИГР"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 4, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Геологический индекс"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 5, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Глубина от"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 6, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Глубина до"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 7, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Мощность"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 8, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Отметка подошвы"]);

                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 9, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Консистенция"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 10, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Строительная группа"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 11, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Полное описание грунта"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 12, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Признак необходимости мягкой подсыпки"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 13, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Примечание"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 14, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Условное обозначение штриховки"]);
                                parent.c1FlexGrid2.SetData(CurrentRow + 1, 15, parent.tmpHoleDataSet.Tables["РГЭ"].Rows[i]["Сопротивление"]);
                                CurrentRow++;
                            }

                        }
                        // Row heights are fitted to column 11, the full soil description, from row
                        // 1 to the last row, with 4 pixels of extra space.
                        parent.c1FlexGrid2.AutoSizeRows(1, 11, parent.c1FlexGrid2.Rows.Count - 1, 11, 4, AutoSizeFlags.None);
                        // Puts the cursor back on the row saved before the rebuild.
                        parent.c1FlexGrid2.Row = savedRow;
                        }


                        // On confirmation the RGE row receives the same values just written into
                        // the layers, so the two stay consistent.
                        c1FlexGrid1.SetData(c1FlexGrid1.Row, "Cons", consistence_value);
                        c1FlexGrid1.SetData(c1FlexGrid1.Row, "SGG", sgg);
                        c1FlexGrid1.SetData(c1FlexGrid1.Row, "Designation", sggname);
                    }
                }
                else
                {
                    c1FlexGrid1.SetData(c1FlexGrid1.Row, "Cons", consistence_value);
                    c1FlexGrid1.SetData(c1FlexGrid1.Row, "SGG", sgg);
                    c1FlexGrid1.SetData(c1FlexGrid1.Row, "Designation", sggname);
                }


                //Добавление нового грунта если это последняя строка
                if (c1FlexGrid1.Row == (c1FlexGrid1.Rows.Count - 1) && !rowIsEmpty(c1FlexGrid1.Row))
                {
                    c1FlexGrid1.Rows.Add();
                    int maxRow = c1FlexGrid1.Rows.Count - 1;
                    c1FlexGrid1.Rows[maxRow].Height = -1;
                }
                renumberRows();
            }
            catch
            { }
        }
        /// <summary>
        /// Holds one RGE row's values as strings, with pods as the only boolean field.
        /// </summary>
        public struct RGE_RowData
        { public string name, num, gi, cons, sgg, fullop;
            public bool pods;
            public string prim, hatch, giop;
        };
        /// <summary>
        /// Opens help for this form through a new HelpUtils instance.
        /// </summary>
        private void menu_help_Click(object sender, EventArgs e)
        {
            HelpUtils tempHelpUtils = new HelpUtils();
            tempHelpUtils.ShowHelp(this);
        }

        /// <summary>
        /// The path is formed by plain concatenation, so projectPath must already end with a
        /// directory separator. XmlResolver is null so the document does not resolve external
        /// resources while loading. _sggFile is passed by reference, so a file picked in the dialog
        /// is also the one saved. The file is written only when a matching SGG record was found and
        /// changed.
        /// </summary>
        private void ModifySggXmlFile(string oldSGG, string newSGG)
        {
            string _sggFile = projectPath + "MN_SGG.XML";
            XmlDocument SggDocument = new XmlDocument()
            {
                PreserveWhitespace = false,
                XmlResolver = null
            };
            if (!LoadSggFile(ref SggDocument, ref _sggFile))
            {
                System.Windows.Forms.MessageBox.Show("Файл СГГ не найден", "Поиск файла настроек", MessageBoxButtons.OK);
                return;
            }

            if (ReplaceSgg(ref SggDocument, oldSGG, newSGG))
            {
                SaveSggFile(SggDocument, _sggFile);
            }
        }

        /// <summary>
        /// Loops until the document loads or the user cancels the dialog. A missing file, a missing
        /// directory and malformed XML are all handled the same way, by asking for another file.
        /// Any other exception propagates to the caller.
        /// </summary>
        private bool LoadSggFile(ref XmlDocument SggDocument, ref string _sggFile)
        {
            while (true)
            {
                try
                {
                    SggDocument.Load(_sggFile);
                    break;
                }
                catch (FileNotFoundException)
                {
                    if (SelectFile(ref _sggFile))
                        continue;
                    else
                        return false;
                }
                catch (DirectoryNotFoundException)
                {
                    if (SelectFile(ref _sggFile))
                        continue;
                    else
                        return false;
                }
                catch (XmlException)
                {
                    if (SelectFile(ref _sggFile))
                        continue;
                    else
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The dialog opens in the application's base directory with MN_SGG.xml as the suggested
        /// name. On cancel, the path is left unchanged and false is returned.
        /// </summary>
        private bool SelectFile(ref string _sggFile)
        {
            openFileDialog1.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory;
            openFileDialog1.FileName = "MN_SGG.xml";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _sggFile = openFileDialog1.FileName;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expects an XML declaration as the first node, the root element as its next sibling, and
        /// an SggList element as the root's first child. Any other node in one of those positions,
        /// such as a comment, makes the method return false, so nothing is saved.
        /// </summary>
        private bool ReplaceSgg(ref XmlDocument SggDocument, string oldSGG, string newSGG)
        {
            // Стандартный набор страшной логики с Xml-документами
            XmlNode currentNode = SggDocument.FirstChild;
            if (currentNode == null)
                return false;
            if (currentNode.NodeType != XmlNodeType.XmlDeclaration)
                return false;

            currentNode = currentNode.NextSibling;
            if (currentNode == null)
                return false;
            currentNode = currentNode.FirstChild;
            if (currentNode == null)
                return false;

            if ((currentNode.NodeType != XmlNodeType.Element) || (!currentNode.Name.Equals("SggList")))
                return false;

            XmlNode sggNode = FindSgg(ref SggDocument, currentNode, oldSGG);
            if (sggNode == null)
                return false;
            return ReplaceSggInNode(ref sggNode, newSGG);
        }

        /// <summary>
        /// Walks the SggList children in order. The first child that is not an element, or not
        /// named SGG, ends the search with null, even if a matching record comes later. Known
        /// property elements are copied into an SGGrec and unknown names are ignored. A property
        /// child that is not an element also ends the search with null.
        /// </summary>
        private XmlNode FindSgg(ref XmlDocument SggDocument, XmlNode currentNode, string oldSGG)
        {
            if (currentNode.NodeType != XmlNodeType.Element)
                return null;

            foreach (XmlNode childNode in currentNode.ChildNodes)
            {
                if (childNode.NodeType != XmlNodeType.Element)
                    return null;
                if (!childNode.Name.Equals("SGG"))
                    return null;
                SGGrec sggRecord = new SGGrec();
                foreach (XmlNode sggProperty in childNode.ChildNodes)
                {
                    if (sggProperty.NodeType != XmlNodeType.Element)
                        return null;
                    switch (sggProperty.Name)
                    {
                        case "StrGroup":
                            sggRecord.StrGroup = sggProperty.InnerText;
                            break;
                        case "Naimen":
                            sggRecord.Naimen = sggProperty.InnerText;
                            break;
                        case "Description":
                            sggRecord.Description = sggProperty.InnerText;
                            break;
                        case "Density":
                            sggRecord.Density = sggProperty.InnerText;
                            break;
                        case "OneScoopDevelop":
                            sggRecord.OneScoopDevelop = sggProperty.InnerText;
                            break;
                        case "TrZepDevelop":
                            sggRecord.TrZepDevelop = sggProperty.InnerText;
                            break;
                        case "TrRotDevelop":
                            sggRecord.TrRotDevelop = sggProperty.InnerText;
                            break;
                        case "ScrepDevelop":
                            sggRecord.ScrepDevelop = sggProperty.InnerText;
                            break;
                        case "BuldDevelop":
                            sggRecord.BuldDevelop = sggProperty.InnerText;
                            break;
                        case "GreidDevelop":
                            sggRecord.GreidDevelop = sggProperty.InnerText;
                            break;
                        case "GrElevDevelop":
                            sggRecord.GrElevDevelop = sggProperty.InnerText;
                            break;
                        case "KranDevelop":
                            sggRecord.KranDevelop = sggProperty.InnerText;
                            break;
                        case "HandDevelop":
                            sggRecord.HandDevelop = sggProperty.InnerText;
                            break;
                        case "KlinDevelop":
                            sggRecord.KlinDevelop = sggProperty.InnerText;
                            break;
                        case "ProrDevelop":
                            sggRecord.ProrDevelop = sggProperty.InnerText;
                            break;
                        case "Prim":
                            sggRecord.Prim = sggProperty.InnerText;
                            break;
                    }
                }
                // Case-sensitive match on StrGroup. The first matching record is returned, so any
                // later duplicates are left as they are.
                if (sggRecord.StrGroup.Equals(oldSGG))
                    return childNode;
            }
            return null;
        }

        /// <summary>
        /// Sets the text of the first StrGroup child to newSGG. Returns false if a non-element
        /// child comes before StrGroup or if there is no StrGroup child at all.
        /// </summary>
        private bool ReplaceSggInNode(ref XmlNode sggNode, string newSGG)
        {
            foreach (XmlNode sggProperty in sggNode.ChildNodes)
            {
                if (sggProperty.NodeType != XmlNodeType.Element)
                    return false;
                if (sggProperty.Name.Equals("StrGroup"))
                {
                    sggProperty.InnerText = newSGG;
                    return true;
                }
            }
            return false;

        }


        /// <summary>
        /// Overwrites the file at the path that was finally loaded, which may be a user-selected
        /// file rather than the project path.
        /// </summary>
        private void SaveSggFile(XmlDocument SggDocument, string _sggFile)
        {
            SggDocument.Save(_sggFile);
        }
    }
}
