/*
 * Shows the two template collections held by the owning MainForm and lets the user delete
 * templates. On Load, the GRUNTSHABLONS and PROPERTYSHABLONS nodes are scanned into two list
 * grids, and each row keeps the template name, the item name and the template's single XML
 * element. Entering a list or changing its selection rebuilds a read-only tree grid from that
 * element. Nested GRUNT and PROPERTY elements become tree nodes, and each PROPERTY's ROW and
 * INCLUSION children are parsed into DataTables. Picking a tree node shows and fills one of three
 * detail panels. Deleting a list row removes its template element from the XML, and OK writes the
 * owner's template document to disk.
 */
namespace PelnoLin
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;
    using C1.Win.C1FlexGrid;
    using PelnoLin.Properties;

    /// <summary>
    /// Dialog form that acts as a viewer for template contents and a deleter for whole templates.
    /// Nothing here edits the values of a template, because every detail control is made read-only
    /// in the Load handler.
    /// </summary>
    public class EditTemplateForm : Form
    {
        /// <summary>
        /// Owning form that supplies both template nodes, the XML document and its file path. It
        /// must be assigned before the form is shown, because the Load handler and OK_btn_Click
        /// dereference it without a null check.
        /// </summary>
        public MainForm parentForm;
        /// <summary>
        /// Bold variant of the tree grid's normal font, built once in the constructor and used by
        /// gruntStyle.
        /// </summary>
        private Font bold;
        /// <summary>
        /// Grid style registered on tree_table as "MaterialStyle" and applied to every GRUNT row by
        /// insGruntNode.
        /// </summary>
        private CellStyle gruntStyle;
        /// <summary>
        /// Number format used by every scale parse. The decimal separator is a comma and the group
        /// separator is a space.
        /// </summary>
        private NumberFormatInfo provider;
        /// <summary>
        /// While this is true, tree_table_AfterSelChange leaves the detail panels untouched.
        /// Nothing in this class sets it, so it is driven from outside through the public field.
        /// </summary>
        public bool isDeleting = false;
        /// <summary>
        /// Designer component container, released in Dispose.
        /// </summary>
        private IContainer components = null;
        private C1FlexGrid sh_grunt_table;
        private Label label1;
        private Label label2;
        private C1FlexGrid sh_property_table;
        private Button OK_btn;
        private Button Cancel_btn;
        public C1FlexGrid tree_table;
        private Label label3;
        private Root_panel root_panel1;
        private Label label4;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Panel panel3;
        private SplitContainer splitContainer3;
        private Panel panel2;
        private Panel panel4;
        private Panel panel1;
        private Param_panel param_panel1;
        private Grunt_panel grunt_panel1;
        public Label hatch_label;

        public EditTemplateForm()
        {
            // The designer controls must exist before the lines below read tree_table's styles and
            // columns.
            this.InitializeComponent();
            this.bold = new Font(this.tree_table.Styles.Normal.Font.FontFamily, this.tree_table.Styles.Normal.Font.Size, FontStyle.Bold);
            // The style is created under the name that insGruntNode later looks up, so the two
            // strings must stay identical.
            this.gruntStyle = this.tree_table.Styles.Add("MaterialStyle");
            this.gruntStyle.ForeColor = Color.DarkViolet;
            this.gruntStyle.Font = this.bold;
            // Column 0 is the tree column, and ImageAndText lets it show the node icon next to the
            // name.
            this.tree_table.Cols[0].ImageAndText = true;
            // Minimum row height of 18 pixels, which keeps room for the node icons.
            this.tree_table.Rows.MinSize = 0x12;
            // The parse sites first turn '.' into ',' and then use this provider. With it, "1.5"
            // becomes "1,5", which parses to 1.5, and "1 000,5" parses to 1000.5 because the group
            // separator is a space.
            this.provider = new NumberFormatInfo();
            this.provider.NumberDecimalSeparator = ",";
            this.provider.NumberGroupSeparator = " ";
            NumberFormatInfo provider = this.provider;
            
            // One group size of 3 means digits are grouped in threes.
            int[] numArray1 = new int[1];
            numArray1[0] = 3;
            provider.NumberGroupSizes = numArray1;

        }

        /// <summary>
        /// Fills the two template lists and then puts the detail panels into a view-only state.
        /// Either list is skipped when the owner's node for it is null, so that list stays empty
        /// with only its header row.
        /// </summary>
        private void EditTemplateForm_Load(object sender, EventArgs e)
        {
            if (this.parentForm.gruntShablonsNode != null)
            {
                this.readXMLGruntShablons(this.parentForm.gruntShablonsNode);
            }
            if (this.parentForm.propertyShablonsNode != null)
            {
                this.readXMLPropertyShablons(this.parentForm.propertyShablonsNode);
            }
            // The fields are made read-only rather than disabled. Their BackColor is then reset to
            // Window so they keep the look of normal text boxes.
            this.grunt_panel1.descr_box.ReadOnly = true;
            this.grunt_panel1.Scale_box.ReadOnly = true;
            this.grunt_panel1.code_box.ReadOnly = true;
            this.grunt_panel1.descr_box.BackColor = SystemColors.Window;
            this.grunt_panel1.Scale_box.BackColor = SystemColors.Window;
            this.grunt_panel1.code_box.BackColor = SystemColors.Window;
            this.param_panel1.descr_box.ReadOnly = true;
            this.param_panel1.code_box.ReadOnly = true;
            this.param_panel1.type_cb.Enabled = false;
            this.param_panel1.count_check.Enabled = false;
            this.param_panel1.descr_box.BackColor = SystemColors.Window;
            this.param_panel1.code_box.BackColor = SystemColors.Window;
            this.param_panel1.type_cb.BackColor = SystemColors.Window;
            // Editing, adding and deleting are all switched off on both value grids. loadWindow
            // briefly turns AllowAddNew and AllowDelete back on so it can refill prop_table, then
            // turns them off again.
            this.param_panel1.count_table.AllowEditing = false;
            this.param_panel1.prop_table.AllowEditing = false;
            this.param_panel1.count_table.AllowAddNew = false;
            this.param_panel1.prop_table.AllowAddNew = false;
            this.param_panel1.count_table.AllowDelete = false;
            this.param_panel1.prop_table.AllowDelete = false;
            // Removing the context menu drops prop_table's right-click commands in this view-only
            // form.
            this.param_panel1.prop_table.ContextMenuStrip = null;
            // The root panel starts visible because no tree node is selected yet.
            this.root_panel1.Visible = true;
            this.grunt_panel1.Visible = false;
            this.param_panel1.Visible = false;
        }

        /// <summary>
        /// Writes the owner's template document, including any template elements removed by the
        /// delete handlers, to its file and then closes with OK. If Save throws, the exception
        /// escapes before DialogResult is set, so the dialog stays open.
        /// </summary>
        private void OK_btn_Click(object sender, EventArgs e)
        {
            this.parentForm.tmpl_document.Save(this.parentForm.tmpl_file);
            base.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes without calling Save, so the template file on disk is not rewritten.
        /// </summary>
        private void Cancel_btn_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Recursive scan of the grunt template collection. On the GRUNTSHABLONS element it
        /// recurses into each child. On a GRUNTSHABLON element it adds one list row, but only when
        /// that template has exactly one child node and the child is named GRUNT. Other elements
        /// and non-element nodes add nothing.
        /// </summary>
        private void readXMLGruntShablons(XmlNode currentNode)
        {
            string name = "";
            if (currentNode.NodeType == XmlNodeType.Element)
            {
                if (currentNode.Name.Equals("GRUNTSHABLONS"))
                {
                    foreach (XmlNode newNode in currentNode.ChildNodes)
                    {
                        this.readXMLGruntShablons(newNode);
                    }
                }
                else if (currentNode.Name.Equals("GRUNTSHABLON"))
                {
                    // The template name comes from the GRUNTSHABLON's own "name" attribute. It
                    // stays "" when that attribute is missing.
                    this.readShablonAttr(currentNode, ref name);
                    // ChildNodes counts every node type, so a comment or whitespace node next to
                    // the GRUNT makes the count 2 and the template is not listed.
                    if (currentNode.ChildNodes.Count == 1)
                    {
                        foreach (XmlNode node in currentNode.ChildNodes)
                        {
                            if (node.Name.Equals("GRUNT"))
                            {
                                string gruntName = "";
                                this.readShablonAttr(node, ref gruntName);
                                // Rows.Add appends at the end, so index Rows.Count - 1 is the new
                                // row. The stored node is the GRUNT element that showTree and the
                                // delete handler read back later.
                                Row row = this.sh_grunt_table.Rows.Add();
                                this.sh_grunt_table.Rows[this.sh_grunt_table.Rows.Count - 1]["sh_name"] = name;
                                this.sh_grunt_table.Rows[this.sh_grunt_table.Rows.Count - 1]["name"] = gruntName;
                                this.sh_grunt_table.Rows[this.sh_grunt_table.Rows.Count - 1]["node"] = node;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as readXMLGruntShablons for the property collection. It uses PROPERTYSHABLONS,
        /// PROPERTYSHABLON and a single PROPERTY child, and fills sh_property_table.
        /// </summary>
        private void readXMLPropertyShablons(XmlNode currentNode)
        {
            string name = "";
            if (currentNode.NodeType == XmlNodeType.Element)
            {
                if (currentNode.Name.Equals("PROPERTYSHABLONS"))
                {
                    foreach (XmlNode newNode in currentNode.ChildNodes)
                    {
                        this.readXMLPropertyShablons(newNode);
                    }
                }
                else if (currentNode.Name.Equals("PROPERTYSHABLON"))
                {
                    this.readShablonAttr(currentNode, ref name);
                    if (currentNode.ChildNodes.Count == 1)
                    {
                        foreach (XmlNode node in currentNode.ChildNodes)
                        {
                            if (node.Name.Equals("PROPERTY"))
                            {
                                string propertyName = "";
                                this.readShablonAttr(node, ref propertyName);
                                // The new row is the last one, and its "node" cell keeps the
                                // PROPERTY element for showTree and the delete handler.
                                Row row = this.sh_property_table.Rows.Add();
                                this.sh_property_table.Rows[this.sh_property_table.Rows.Count - 1]["sh_name"] = name;
                                this.sh_property_table.Rows[this.sh_property_table.Rows.Count - 1]["name"] = propertyName;
                                this.sh_property_table.Rows[this.sh_property_table.Rows.Count - 1]["node"] = node;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets name from the first attribute called "name" and stops there. When no such attribute
        /// exists, name keeps the value the caller passed in, which is "" at every call site.
        /// </summary>
        private void readShablonAttr(XmlNode node, ref string name)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "name")
                {
                    name = attribute.Value;
                    return;
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree for the current list row when the grid gains focus. Row 0 is the fixed
        /// header row, so only data rows (Row &gt; 0) are used.
        /// </summary>
        private void sh_grunt_table_Enter(object sender, EventArgs e)
        {
            if (((this.sh_grunt_table.Row > 0) && (this.sh_grunt_table.Row < (this.sh_grunt_table.Rows.Count))))
            {
                XmlNode currentNode = (XmlNode)this.sh_grunt_table.Rows[this.sh_grunt_table.Row]["node"];
                this.showTree(currentNode);
            }
        }

        /// <summary>
        /// Same as sh_grunt_table_Enter for the property list. Entering either list replaces
        /// whatever tree the other list was showing.
        /// </summary>
        private void sh_property_table_Enter(object sender, EventArgs e)
        {
            if (((this.sh_property_table.Row > 0) && (this.sh_property_table.Row < (this.sh_property_table.Rows.Count))))
            {
                XmlNode currentNode = (XmlNode)this.sh_property_table.Rows[this.sh_property_table.Row]["node"];
                this.showTree(currentNode);
            }
        }

        /// <summary>
        /// Clears tree_table completely, rebuilds it from the element, and selects the first row.
        /// The handler is then called directly with null arguments, which it does not read, so the
        /// detail panel matches the new first node. Non-element nodes leave the current tree
        /// untouched.
        /// </summary>
        private void showTree(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Element)
            {
                // tree_table has no fixed rows, so removing from index 0 empties it entirely.
                this.tree_table.Rows.RemoveRange(0, this.tree_table.Rows.Count);
                this.readXMLgrunts(node, 0);
                if (this.tree_table.Rows.Count > 0)
                {
                    this.tree_table.Select(0, 0);
                    this.tree_table_AfterSelChange(null, null);
                }
            }
        }

        /// <summary>
        /// Depth-first walk that appends one tree row per GRUNT or PROPERTY element, in document
        /// order. Each child element is one level deeper than its parent. Children with any other
        /// name, such as ROW, are visited but add nothing, and non-element nodes are ignored.
        /// </summary>
        private void readXMLgrunts(XmlNode currentNode, int curLevel)
        {
            if (currentNode.NodeType == XmlNodeType.Element)
            {
                if (currentNode.Name.Equals("GRUNT"))
                {
                    string name = "";
                    string descr = "";
                    string code = "";
                    string hatch = "";
                    string scale = "";
                    this.readGruntAttr(currentNode, ref name, ref descr, ref code, ref hatch, ref scale);
                    double scaleValue = 1.0;
                    scale = scale.Replace('.', ',');
                    try
                    {
                        scaleValue = Convert.ToDouble(scale, this.provider);
                    }
                    catch
                    {
                    }
                    // The parent row is appended before the recursion below, so each node's
                    // children follow it directly in the grid.
                    this.addGruntNode(curLevel, name, descr, code, hatch, scaleValue);
                    foreach (XmlNode newNode in currentNode.ChildNodes)
                    {
                        this.readXMLgrunts(newNode, curLevel + 1);
                    }
                }
                else if (currentNode.Name.Equals("PROPERTY"))
                {
                    string name = "";
                    string descr = "";
                    string code = "";
                    string typeText = "";
                    bool inclusion = false;
                    this.readParamAttr(currentNode, ref name, ref descr, ref code, ref typeText, ref inclusion);
                    // Only the exact, case-sensitive text "Check" selects PARAM_CHECK. Any other
                    // value, or a missing type attribute, gives PARAM_LIST.
                    PARAMTYPE type = PARAMTYPE.PARAM_LIST;
                    if (typeText.Equals("Check"))
                    {
                        type = PARAMTYPE.PARAM_CHECK;
                    }
                    // The value rows of this PROPERTY are read into a DataTable that is stored on
                    // its tree row for loadWindow.
                    DataTable table = this.createTable(currentNode);
                    this.addParamNode(curLevel, name, descr, code, type, inclusion, table);
                    foreach (XmlNode newNode in currentNode.ChildNodes)
                    {
                        this.readXMLgrunts(newNode, curLevel + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the five known attributes into the caller's variables and ignores all others. An
        /// attribute that is absent leaves the caller's value unchanged.
        /// </summary>
        private void readGruntAttr(XmlNode node, ref string name, ref string descr, ref string code, ref string hatch, ref string scale)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "name")
                {
                    name = attribute.Value;
                }
                if (attribute.Name == "desc")
                {
                    descr = attribute.Value;
                }
                if (attribute.Name == "code")
                {
                    code = attribute.Value;
                }
                if (attribute.Name == "hatch")
                {
                    hatch = attribute.Value;
                }
                if (attribute.Name == "scale")
                {
                    scale = attribute.Value;
                }
            }
        }

        /// <summary>
        /// Reads the property attributes in the same way as readGruntAttr. inclusion is reset to
        /// false first and becomes true only when its attribute is exactly "On".
        /// </summary>
        private void readParamAttr(XmlNode node, ref string name, ref string descr, ref string code, ref string type, ref bool inclusion)
        {
            inclusion = false;
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "name")
                {
                    name = attribute.Value;
                }
                if (attribute.Name == "desc")
                {
                    descr = attribute.Value;
                }
                if (attribute.Name == "code")
                {
                    code = attribute.Value;
                }
                if (attribute.Name == "type")
                {
                    type = attribute.Value;
                }
                if (attribute.Name == "inclusion")
                {
                    if (attribute.Value.Equals("On"))
                    {
                        inclusion = true;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the six known ROW attributes into the caller's variables. Missing ones keep the
        /// caller's "" defaults.
        /// </summary>
        private void readRowAttr(XmlNode node, ref string value, ref string code, ref string auxhatch, ref string rephatch, ref string auxscale, ref string repscale)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "value")
                {
                    value = attribute.Value;
                }
                if (attribute.Name == "code")
                {
                    code = attribute.Value;
                }
                if (attribute.Name == "auxhatch")
                {
                    auxhatch = attribute.Value;
                }
                if (attribute.Name == "rephatch")
                {
                    rephatch = attribute.Value;
                }
                if (attribute.Name == "auxscale")
                {
                    auxscale = attribute.Value;
                }
                if (attribute.Name == "repscale")
                {
                    repscale = attribute.Value;
                }
            }
        }

        /// <summary>
        /// Builds the value table for one PROPERTY from its ROW children and skips every other
        /// child. Each row holds the value, the code, two hatch names with a flag for each, two
        /// scales, and a nested DataTable of inclusions. The column names must match the ones
        /// loadWindow copies into prop_table.
        /// </summary>
        private DataTable createTable(XmlNode currentNode)
        {
            DataTable table = new DataTable();
            table.Columns.Add("val", typeof(string));
            table.Columns.Add("code", typeof(string));
            table.Columns.Add("D_hat", typeof(bool));
            table.Columns.Add("Z_hat", typeof(bool));
            table.Columns.Add("D_hat_name", typeof(string));
            table.Columns.Add("Z_hat_name", typeof(string));
            table.Columns.Add("D_scale", typeof(double));
            table.Columns.Add("Z_scale", typeof(double));
            table.Columns.Add("inclusion_table", typeof(DataTable));
            foreach (XmlNode node in currentNode.ChildNodes)
            {
                if ((node.NodeType == XmlNodeType.Element) && node.Name.Equals("ROW"))
                {
                    string value = "";
                    string code = "";
                    string auxhatch = "";
                    string rephatch = "";
                    string auxscale = "";
                    string repscale = "";
                    this.readRowAttr(node, ref value, ref code, ref auxhatch, ref rephatch, ref auxscale, ref repscale);
                    // Both scales default to 1.0 on their own, so a bad auxscale does not affect
                    // repscale.
                    double auxScaleValue = 1.0;
                    auxscale = auxscale.Replace('.', ',');
                    try
                    {
                        auxScaleValue = Convert.ToDouble(auxscale, this.provider);
                    }
                    catch
                    {
                    }
                    double repScaleValue = 1.0;
                    repscale = repscale.Replace('.', ',');
                    try
                    {
                        repScaleValue = Convert.ToDouble(repscale, this.provider);
                    }
                    catch
                    {
                    }
                    DataRow row = table.NewRow();
                    row["val"] = value;
                    row["code"] = code;
                    row["D_hat"] = false;
                    row["Z_hat"] = false;
                    // The flag is true only when the hatch name has non-blank text. For example, "
                    // " gives false even though the raw " " is still stored in D_hat_name on the
                    // line below.
                    if (auxhatch.Trim().Length > 0)
                    {
                        row["D_hat"] = true;
                    }
                    if (rephatch.Trim().Length > 0)
                    {
                        row["Z_hat"] = true;
                    }
                    row["D_hat_name"] = auxhatch;
                    row["Z_hat_name"] = rephatch;
                    row["D_scale"] = auxScaleValue;
                    row["Z_scale"] = repScaleValue;
                    // Every row gets an inclusion table, empty when there is no INCLUSIONS child.
                    // If there are several INCLUSIONS children, each one replaces the previous
                    // table, so only the last one is kept.
                    DataTable inclusionTable = this.createEmptyInclusionTable();
                    foreach (XmlNode inclusionsNode in node.ChildNodes)
                    {
                        if ((inclusionsNode.NodeType == XmlNodeType.Element) && inclusionsNode.Name.Equals("INCLUSIONS"))
                        {
                            inclusionTable = this.createInclusionTable(inclusionsNode);
                        }
                    }
                    row["inclusion_table"] = inclusionTable;
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// Gives the same five-column schema as createInclusionTable, so rows without inclusions
        /// still carry a table of the expected shape. The two column lists must stay identical.
        /// </summary>
        private DataTable createEmptyInclusionTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(string));
            table.Columns.Add("code", typeof(string));
            table.Columns.Add("hatch", typeof(bool));
            table.Columns.Add("hatch_name", typeof(string));
            table.Columns.Add("scale", typeof(double));
            return table;
        }

        /// <summary>
        /// Builds the inclusion table from the INCLUSION children of one INCLUSIONS element. A
        /// missing scale defaults to 1.0, and hatch is true only for non-blank hatch text.
        /// </summary>
        private DataTable createInclusionTable(XmlNode currentNode)
        {
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(string));
            table.Columns.Add("code", typeof(string));
            table.Columns.Add("hatch", typeof(bool));
            table.Columns.Add("hatch_name", typeof(string));
            table.Columns.Add("scale", typeof(double));
            foreach (XmlNode node in currentNode.ChildNodes)
            {
                if ((node.NodeType == XmlNodeType.Element) && node.Name.Equals("INCLUSION"))
                {
                    string value = "";
                    string code = "";
                    string hatch = "";
                    string scale = "";
                    this.readInclusionAttr(node, ref value, ref code, ref hatch, ref scale);
                    double scaleValue = 1.0;
                    scale = scale.Replace('.', ',');
                    try
                    {
                        scaleValue = Convert.ToDouble(scale, this.provider);
                    }
                    catch
                    {
                    }
                    DataRow row = table.NewRow();
                    row["value"] = value;
                    row["code"] = code;
                    row["hatch"] = false;
                    if (hatch.Trim().Length > 0)
                    {
                        row["hatch"] = true;
                    }
                    row["hatch_name"] = hatch;
                    row["scale"] = scaleValue;
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// Reads the four known INCLUSION attributes into the caller's variables. Absent ones keep
        /// the caller's values.
        /// </summary>
        private void readInclusionAttr(XmlNode node, ref string value, ref string code, ref string hatch, ref string scale)
        {
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (attribute.Name == "value")
                {
                    value = attribute.Value;
                }
                if (attribute.Name == "code")
                {
                    code = attribute.Value;
                }
                if (attribute.Name == "hatch")
                {
                    hatch = attribute.Value;
                }
                if (attribute.Name == "scale")
                {
                    scale = attribute.Value;
                }
            }
        }

        /// <summary>
        /// Appends by inserting at Rows.Count. Together with the pre-order walk, this keeps the
        /// grid rows in document order.
        /// </summary>
        private void addGruntNode(int level, string name, string descr, string code, string hatch, double scale)
        {
            this.insGruntNode(this.tree_table.Rows.Count, level, name, descr, code, hatch, scale);
        }

        /// <summary>
        /// Appends a property node at the end of the tree grid, in the same way as addGruntNode.
        /// </summary>
        private void addParamNode(int level, string name, string descr, string code, PARAMTYPE type, bool inclusion, DataTable table)
        {
            this.insParamNode(this.tree_table.Rows.Count, level, name, descr, code, type, inclusion, table);
        }

        /// <summary>
        /// InsertNode creates a tree node at the given level. The name and description go into
        /// columns 0 and 1, and the other values go into named columns from the grid's ColumnInfo.
        /// UserData holds the node kind, which tree_table_AfterSelChange reads to choose a detail
        /// panel.
        /// </summary>
        private void insGruntNode(int row, int level, string name, string descr, string code, string hatch, double scale)
        {
            this.tree_table.Rows.InsertNode(row, level);
            this.tree_table[row, 0] = name;
            this.tree_table[row, 1] = descr;
            this.tree_table.Rows[row]["scale"] = scale;
            this.tree_table.Rows[row]["code"] = code;
            this.tree_table.Rows[row]["hatch"] = hatch;
            this.tree_table.Rows[row].UserData = NODETYPE.GRUNT_NODE;
            // Looks up the style that the constructor registered under this name.
            this.tree_table.Rows[row].Style = this.tree_table.Styles["MaterialStyle"];
            this.tree_table.Rows[row].Node.Image = Resources.Material;
        }

        /// <summary>
        /// Inserts a property node the same way as insGruntNode. It stores the PARAMTYPE value, the
        /// inclusion flag and the value DataTable in the row's named cells, uses the normal style,
        /// and tags the row as PARAM_NODE.
        /// </summary>
        private void insParamNode(int row, int level, string name, string descr, string code, PARAMTYPE type, bool inclusion, DataTable table)
        {
            this.tree_table.Rows.InsertNode(row, level);
            this.tree_table[row, 0] = name;
            this.tree_table[row, 1] = descr;
            this.tree_table.Rows[row]["code"] = code;
            this.tree_table.Rows[row]["type"] = type;
            this.tree_table.Rows[row]["inclusion"] = inclusion;
            this.tree_table.Rows[row]["datatable"] = table;
            this.tree_table.Rows[row].UserData = NODETYPE.PARAM_NODE;
            this.tree_table.Rows[row].Style = this.tree_table.Styles.Normal;
            this.tree_table.Rows[row].Node.Image = Resources.Property;
        }

        /// <summary>
        /// Rebuilds the tree when the selected list row changes. The guard skips the header row and
        /// any row whose "node" cell is empty.
        /// </summary>
        private void sh_grunt_table_SelChange(object sender, EventArgs e)
        {
            if (((this.sh_grunt_table.Row > 0) && (this.sh_grunt_table.Row < this.sh_grunt_table.Rows.Count)) && ((XmlNode)this.sh_grunt_table.Rows[this.sh_grunt_table.Row]["node"] != null))
            {
                XmlNode currentNode = (XmlNode)this.sh_grunt_table.Rows[this.sh_grunt_table.Row]["node"];
                this.showTree(currentNode);
            }
        }

        /// <summary>
        /// Same as sh_grunt_table_SelChange for the property list.
        /// </summary>
        private void sh_property_table_SelChange(object sender, EventArgs e)
        {
            if (((this.sh_property_table.Row > 0) && (this.sh_property_table.Row < this.sh_property_table.Rows.Count)) && ((XmlNode)this.sh_property_table.Rows[this.sh_property_table.Row]["node"] != null))
            {
                XmlNode currentNode = (XmlNode)this.sh_property_table.Rows[this.sh_property_table.Row]["node"];
                this.showTree(currentNode);
            }
        }

        private void tree_table_BeforeSelChange(object sender, RangeEventArgs e)
        {
            
        }

        /// <summary>
        /// Shows and fills the detail panel for the selected tree row. Row &gt;= 0 is allowed
        /// because tree_table has no fixed rows. Rows without a UserData tag, or any call while
        /// isDeleting is set, leave the panels unchanged.
        /// </summary>
        private void tree_table_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (((this.tree_table.Row >= 0) && (this.tree_table.Row < this.tree_table.Rows.Count)) && (this.tree_table.Rows[this.tree_table.Row].UserData != null) && !this.isDeleting)
            {
                Row row = this.tree_table.Rows[this.tree_table.Row];
                NODETYPE  type = (NODETYPE) row.UserData;
                // The panel is switched first, so loadWindow fills the one that is now visible.
                this.switchWindow(type);
                this.loadWindow(type, row, this.tree_table.Row);
            }
        }

        /// <summary>
        /// Makes exactly one of the three panels visible. The choice is made on the enum's name.
        /// ROOT_NODE and GRUNT_NODE have their own cases, and any other value, PARAM_NODE included,
        /// shows the parameter panel.
        /// </summary>
        private void switchWindow(NODETYPE type)
        {
            NODETYPE  NODETYPE = type;
            switch (NODETYPE.ToString())
            {
                case "ROOT_NODE":
                    this.root_panel1.Visible = true;
                    this.grunt_panel1.Visible = false;
                    this.param_panel1.Visible = false;
                    return;

                case "GRUNT_NODE":
                    this.root_panel1.Visible = false;
                    this.grunt_panel1.Visible = true;
                    this.param_panel1.Visible = false;
                    return;
            }
            this.root_panel1.Visible = false;
            this.grunt_panel1.Visible = false;
            this.param_panel1.Visible = true;
        }

        /// <summary>
        /// Copies the selected row's cells into the visible panel. Each field is written only when
        /// its cell is non-null, so a null cell leaves the text from the previously shown node.
        /// Grunt nodes show their hatch name in hatch_label, and the other kinds clear it.
        /// </summary>
        private void loadWindow(NODETYPE type, Row row, int index)
        {
            NODETYPE  NODETYPE = type;
            switch (NODETYPE.ToString())
            {
                case "ROOT_NODE":
                    this.hatch_label.Text = "";
                    return;

                case "GRUNT_NODE":
                    if (row["rge"] != null)
                    {
                        this.grunt_panel1.name_label.Text = Convert.ToString(row["rge"]);
                    }
                    if (row["descr"] != null)
                    {
                        this.grunt_panel1.descr_box.Text = Convert.ToString(row["descr"]);
                    }
                    if (row["scale"] != null)
                    {
                        // The scale is a double, and Convert.ToString formats it with the current
                        // culture, not with the comma provider used for parsing.
                        this.grunt_panel1.Scale_box.Text = Convert.ToString(row["scale"]);
                    }
                    if (row["code"] != null)
                    {
                        this.grunt_panel1.code_box.Text = Convert.ToString(row["code"]);
                    }
                    if (row["hatch"] != null)
                    {
                        this.hatch_label.Text = Convert.ToString(row["hatch"]);
                    }
                    break;

                default:
                {
                    if (row["rge"] != null)
                    {
                        this.param_panel1.name_label.Text = Convert.ToString(row["rge"]);
                    }
                    if (row["descr"] != null)
                    {
                        this.param_panel1.descr_box.Text = Convert.ToString(row["descr"]);
                    }
                    if (row["code"] != null)
                    {
                        this.param_panel1.code_box.Text = Convert.ToString(row["code"]);
                    }
                    if (row["type"] != null)
                    {
                        // The combo box index is set to the enum's integer value, so the combo's
                        // item order has to follow PARAMTYPE.
                        this.param_panel1.type_cb.SelectedIndex = Convert.ToInt32(row["type"]);
                    }
                    this.hatch_label.Text = "";
                    bool inclusion = false;
                    if (row["inclusion"] != null)
                    {
                        inclusion = Convert.ToBoolean(row["inclusion"]);
                    }
                    if (inclusion)
                    {
                        this.param_panel1.count_check.Checked = true;
                    }
                    else
                    {
                        this.param_panel1.count_check.Checked = false;
                    }
                    // A row without a value table returns here, before prop_table is cleared.
                    if (row["datatable"] == null)
                    {
                        return;
                    }
                    DataTable table = (DataTable)row["datatable"];
                    // Adding rows needs AllowAddNew, and the clear below needs AllowDelete. Both
                    // are switched off again after the copy so the grid stays view-only.
                    this.param_panel1.prop_table.AllowAddNew = true;
                    this.param_panel1.prop_table.AllowDelete = true;
                    // Removes every row after index 1's predecessor, keeping the single fixed
                    // header row at index 0.
                    this.param_panel1.prop_table.Rows.RemoveRange(1, this.param_panel1.prop_table.Rows.Count - 1);
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        DataRow valueRow = table.Rows[i];
                        this.param_panel1.prop_table.Rows.Add();
                        // AllowAddNew is on, so the row just added sits before the new-row template.
                        Row gridRow = this.param_panel1.prop_table.Rows[this.param_panel1.prop_table.Rows.Count - 2];
                        gridRow["val"] = valueRow["val"];
                        gridRow["code"] = valueRow["code"];
                        gridRow["D_hat"] = valueRow["D_hat"];
                        gridRow["Z_hat"] = valueRow["Z_hat"];
                        gridRow["D_hat_name"] = valueRow["D_hat_name"];
                        gridRow["Z_hat_name"] = valueRow["Z_hat_name"];
                        gridRow["D_scale"] = valueRow["D_scale"];
                        gridRow["Z_scale"] = valueRow["Z_scale"];
                        gridRow["inclusion_table"] = valueRow["inclusion_table"];
                    }
                    this.param_panel1.prop_table.AllowAddNew = false;
                    this.param_panel1.prop_table.AllowDelete = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Runs before the grid drops the row. It removes the whole GRUNTSHABLON element, the
        /// parent of the stored GRUNT node, from its own parent. Any failure, such as a null node
        /// or a missing parent, is swallowed so the grid deletion still goes ahead. The removal
        /// reaches the file only when OK saves.
        /// </summary>
        private void sh_grunt_table_BeforeDeleteRow(object sender, RowColEventArgs e)
        {
            try
            {
                XmlNode node = (XmlNode)this.sh_grunt_table.Rows[e.Row]["node"];
                XmlNode parentNode = node.ParentNode;
                XmlNode node3 = parentNode.ParentNode;
                node3.RemoveChild(parentNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Removes the PROPERTYSHABLON element that owns the stored PROPERTY node, and swallows any
        /// failure in the same way as sh_grunt_table_BeforeDeleteRow.
        /// </summary>
        private void sh_property_table_BeforeDeleteRow(object sender, RowColEventArgs e)
        {
            try
            {
                XmlNode node = (XmlNode)this.sh_property_table.Rows[e.Row]["node"];
                XmlNode parentNode = node.ParentNode;
                XmlNode node3 = parentNode.ParentNode;
                node3.RemoveChild(parentNode);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The two list grids each have one fixed header row and allow row
        /// deletion, which is what raises BeforeDeleteRow. tree_table has no fixed rows, no editing
        /// and its tree in column 0. The three detail panels sit at the same spot in panel4, so the
        /// visibility set by switchWindow decides which one shows. Column layouts and styles of the
        /// grids are loaded from resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditTemplateForm));
            this.sh_grunt_table = new C1FlexGrid();
            this.label1 = new Label();
            this.label2 = new Label();
            this.sh_property_table = new C1FlexGrid();
            this.OK_btn = new Button();
            this.Cancel_btn = new Button();
            this.tree_table = new C1FlexGrid();
            this.label3 = new Label();
            this.label4 = new Label();
            this.hatch_label = new Label();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.splitContainer3 = new SplitContainer();
            this.panel2 = new Panel();
            this.panel4 = new Panel();
            this.param_panel1 = new Param_panel();
            this.root_panel1 = new Root_panel();
            this.grunt_panel1 = new Grunt_panel();
            ((ISupportInitialize)this.sh_grunt_table).BeginInit();
            ((ISupportInitialize)this.sh_property_table).BeginInit();
            ((ISupportInitialize)this.tree_table).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            base.SuspendLayout();
            this.sh_grunt_table.AllowDelete = true;
            this.sh_grunt_table.AllowDragging = AllowDraggingEnum.None;
            this.sh_grunt_table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sh_grunt_table.ColumnInfo = resources.GetString("sh_grunt_table.ColumnInfo");
            this.sh_grunt_table.ExtendLastCol = true;
            this.sh_grunt_table.FocusRect = FocusRectEnum.Solid;
            this.sh_grunt_table.HighLight = HighLightEnum.WithFocus;
            this.sh_grunt_table.Location = new Point(6, 21);
            this.sh_grunt_table.Name = "sh_grunt_table";
            this.sh_grunt_table.Rows.Count = 1;
            this.sh_grunt_table.Rows.DefaultSize = 17;
            this.sh_grunt_table.SelectionMode = SelectionModeEnum.Row;
            this.sh_grunt_table.Size = new Size(281, 236);
            this.sh_grunt_table.StyleInfo = resources.GetString("sh_grunt_table.StyleInfo");
            this.sh_grunt_table.TabIndex = 1;
            this.sh_grunt_table.BeforeDeleteRow += new RowColEventHandler(this.sh_grunt_table_BeforeDeleteRow);
            this.sh_grunt_table.Enter += new EventHandler(this.sh_grunt_table_Enter);
            this.sh_grunt_table.SelChange += new EventHandler(this.sh_grunt_table_SelChange);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(96, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Шаблоны грунтов";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 5);
            this.label2.Name = "label2";
            this.label2.Size = new Size(140, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Шаблоны свойств грунтов";
            this.sh_property_table.AllowDelete = true;
            this.sh_property_table.AllowDragging = AllowDraggingEnum.None;
            this.sh_property_table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sh_property_table.ColumnInfo = resources.GetString("sh_property_table.ColumnInfo");
            this.sh_property_table.ExtendLastCol = true;
            this.sh_property_table.FocusRect = FocusRectEnum.Solid;
            this.sh_property_table.HighLight = HighLightEnum.WithFocus;
            this.sh_property_table.Location = new Point(6, 21);
            this.sh_property_table.Name = "sh_property_table";
            this.sh_property_table.Rows.Count = 1;
            this.sh_property_table.Rows.DefaultSize = 17;
            this.sh_property_table.SelectionMode = SelectionModeEnum.Row;
            this.sh_property_table.Size = new Size(281, 218);
            this.sh_property_table.StyleInfo = resources.GetString("sh_property_table.StyleInfo");
            this.sh_property_table.TabIndex = 3;
            this.sh_property_table.BeforeDeleteRow += new RowColEventHandler(this.sh_property_table_BeforeDeleteRow);
            this.sh_property_table.Enter += new EventHandler(this.sh_property_table_Enter);
            this.sh_property_table.SelChange += new EventHandler(this.sh_property_table_SelChange);
            this.OK_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.OK_btn.Location = new Point(239, 530);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new Size(75, 23);
            this.OK_btn.TabIndex = 5;
            this.OK_btn.Text = "OK";
            this.OK_btn.UseVisualStyleBackColor = true;
            this.OK_btn.Click += new EventHandler(this.OK_btn_Click);
            this.Cancel_btn.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Cancel_btn.Location = new Point(320, 530);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new Size(75, 23);
            this.Cancel_btn.TabIndex = 6;
            this.Cancel_btn.Text = "Отмена";
            this.Cancel_btn.UseVisualStyleBackColor = true;
            this.Cancel_btn.Click += new EventHandler(this.Cancel_btn_Click);
            this.tree_table.AllowDragging = AllowDraggingEnum.None;
            this.tree_table.AllowEditing = false;
            this.tree_table.AllowResizing = AllowResizingEnum.None;
            this.tree_table.AllowSorting = AllowSortingEnum.None;
            this.tree_table.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tree_table.ColumnInfo = resources.GetString("tree_table.ColumnInfo");
            this.tree_table.ExtendLastCol = true;
            this.tree_table.FocusRect = FocusRectEnum.None;
            this.tree_table.Location = new Point(6, 21);
            this.tree_table.Name = "tree_table";
            this.tree_table.Rows.Count = 0;
            this.tree_table.Rows.DefaultSize = 17;
            this.tree_table.Rows.Fixed = 0;
            this.tree_table.SelectionMode = SelectionModeEnum.Row;
            this.tree_table.ShowCellLabels = true;
            this.tree_table.ShowSortPosition = ShowSortPositionEnum.None;
            this.tree_table.Size = new Size(306, 194);
            this.tree_table.StyleInfo = resources.GetString("tree_table.StyleInfo");
            this.tree_table.TabIndex = 7;
            this.tree_table.Tree.Column = 0;
            this.tree_table.Tree.LineStyle = DashStyle.Solid;
            this.tree_table.Tree.Style = TreeStyleFlags.CompleteLeaf;
            this.tree_table.BeforeSelChange += new RangeEventHandler(this.tree_table_BeforeSelChange);
            this.tree_table.AfterSelChange += new RangeEventHandler(this.tree_table_AfterSelChange);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 5);
            this.label3.Name = "label3";
            this.label3.Size = new Size(58, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Просмотр";
            this.label4.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 261);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Штриховка:";
            this.hatch_label.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.hatch_label.BorderStyle = BorderStyle.Fixed3D;
            this.hatch_label.Location = new Point(74, 258);
            this.hatch_label.Name = "hatch_label";
            this.hatch_label.Size = new Size(236, 19);
            this.hatch_label.TabIndex = 13;
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(6, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new Size(623, 515);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 14;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel2.Controls.Add(this.panel3);
            this.splitContainer2.Size = new Size(297, 515);
            this.splitContainer2.SplitterDistance = 264;
            this.splitContainer2.TabIndex = 0;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.sh_grunt_table);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(297, 264);
            this.panel1.TabIndex = 0;
            this.panel3.BorderStyle = BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.sh_property_table);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(297, 247);
            this.panel3.TabIndex = 1;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.panel2);
            this.splitContainer3.Panel2.Controls.Add(this.panel4);
            this.splitContainer3.Size = new Size(322, 515);
            this.splitContainer3.SplitterDistance = 224;
            this.splitContainer3.TabIndex = 0;
            this.panel2.BorderStyle = BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tree_table);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(322, 224);
            this.panel2.TabIndex = 1;
            this.panel4.BorderStyle = BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.hatch_label);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.param_panel1);
            this.panel4.Controls.Add(this.root_panel1);
            this.panel4.Controls.Add(this.grunt_panel1);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(322, 287);
            this.panel4.TabIndex = 1;
            this.param_panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.param_panel1.BorderStyle = BorderStyle.Fixed3D;
            this.param_panel1.Location = new Point(1, 1);
            this.param_panel1.Name = "param_panel1";
            this.param_panel1.Size = new Size(316, 251);
            this.param_panel1.TabIndex = 11;
            this.root_panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.root_panel1.BorderStyle = BorderStyle.Fixed3D;
            this.root_panel1.Location = new Point(1, 1);
            this.root_panel1.Name = "root_panel1";
            this.root_panel1.Size = new Size(316, 251);
            this.root_panel1.TabIndex = 9;
            this.grunt_panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grunt_panel1.BorderStyle = BorderStyle.Fixed3D;
            this.grunt_panel1.Location = new Point(1, 1);
            this.grunt_panel1.Name = "grunt_panel1";
            this.grunt_panel1.Size = new Size(316, 251);
            this.grunt_panel1.TabIndex = 10;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(635, 561);
            base.Controls.Add(this.Cancel_btn);
            base.Controls.Add(this.OK_btn);
            base.Controls.Add(this.splitContainer1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "EditTemplateForm";
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Show;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Редактирование шаблонов";
            base.Load += new EventHandler(this.EditTemplateForm_Load);
            ((ISupportInitialize)this.sh_grunt_table).EndInit();
            ((ISupportInitialize)this.sh_property_table).EndInit();
            ((ISupportInitialize)this.tree_table).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
