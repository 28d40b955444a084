/*
 * Builds a soil code of the form "|soil|PROP:value|..." from the soil tree in GruntLibrary's XML
 * document and hands it to the working list. On load the tree is filled from nested GROUP and
 * GRUNT elements, and the incoming codeString is parsed; when it is in the new format, the
 * matching soil and its property values are selected. Selecting a GRUNT node rebuilds one
 * drop-down per PROPERTY child, and each change regenerates the code text through makeCode. The
 * group button opens an SGG window that reports back through SetSGG, and OK passes code, name and
 * group to parent.setNewGrunt.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace GridForms
{
	/// <summary>
	/// Выбор грунта в новом формате кода "|грунт|СВОЙСТВО:значение|...": дерево грунтов и списки значений
	/// их свойств берутся из структуры грунтов чертежа (GruntLibrary, словарь "GruntStruct"); строительная
	/// группа - через окно SGG. OK передает код в рабочий перечень (parent.setNewGrunt).
	/// </summary>
	public class RGEForm : Form
	{
		/// <summary>
		/// Must be set before the form is shown: btn_sgg_Click and btnOK_Click use it without a
		/// null check, and only the Closed handler checks it.
		/// </summary>
		public RGEworkSet parent;
		public string sgg = "";
		public string sggname = "";
		public string codeString = "";

		/// <summary>
		/// Text of the selected soil node, or the group name from SetSGG when no soil was picked;
		/// it goes to the SGG window and to setNewGrunt.
		/// </summary>
		private string krName = "";
		private TreeView tree;
		private Panel propPanel;
		private TextBox text_code;
		private TextBox text_sgg;
		private TextBox msg_sggname;
		/// <summary>
		/// Property code paired with its drop-down, in XML order, so makeCode writes properties in
		/// that order.
		/// </summary>
		private List<KeyValuePair<string, ComboBox>> propBoxes = new List<KeyValuePair<string, ComboBox>>();

		public RGEForm()
		{
			tree = new TreeView();
			tree.Location = new Point(8, 8);
			tree.Size = new Size(220, 300);
			tree.HideSelection = false;
			tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
			propPanel = new Panel();
			propPanel.Location = new Point(236, 8);
			propPanel.Size = new Size(300, 220);
			propPanel.AutoScroll = true;
			Label l1 = new Label();
			l1.Text = "Код:";
			l1.Location = new Point(236, 238);
			l1.Size = new Size(40, 20);
			text_code = new TextBox();
			text_code.Location = new Point(280, 236);
			text_code.Size = new Size(256, 20);
			Label l2 = new Label();
			l2.Text = "СГГ:";
			l2.Location = new Point(236, 264);
			l2.Size = new Size(40, 20);
			text_sgg = new TextBox();
			text_sgg.Location = new Point(280, 262);
			text_sgg.Size = new Size(60, 20);
			msg_sggname = new TextBox();
			msg_sggname.ReadOnly = true;
			msg_sggname.Location = new Point(346, 262);
			msg_sggname.Size = new Size(110, 20);
			Button btn_sgg = new Button();
			btn_sgg.Text = "Выбрать...";
			btn_sgg.Location = new Point(461, 261);
			btn_sgg.Size = new Size(75, 23);
			btn_sgg.Click += new EventHandler(btn_sgg_Click);
			Button btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(380, 316);
			btnOK.Click += new EventHandler(btnOK_Click);
			Button btnCancel = new Button();
			btnCancel.Text = "Отмена";
			btnCancel.Location = new Point(461, 316);
			btnCancel.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { tree, propPanel, l1, text_code, l2, text_sgg, msg_sggname, btn_sgg, btnOK, btnCancel });
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(544, 348);
			Text = "Выбор грунта";
			Load += new EventHandler(RGEForm_Load);
			// Closed fires for OK and Cancel alike, so the parent is enabled again either way.
			Closed += delegate { if (parent != null) { parent.Enabled = true; parent.Activate(); } };
		}

		private void RGEForm_Load(object sender, EventArgs e)
		{
			text_code.Text = codeString;
			text_sgg.Text = sgg;
			msg_sggname.Text = sggname;
			if (GruntLibrary.loadXmlDictionary())
			{
				XmlNode root = GruntLibrary.document.DocumentElement;
				if (root != null) addNodes(root, tree.Nodes);
			}
			bool isNew = false;
			OLDGRUNTINFO oldInfo = new OLDGRUNTINFO();
			GRUNTINFO info = new GRUNTINFO();
			GruntLibrary.parseCodeString(codeString, ref isNew, ref oldInfo, ref info);
			if (isNew) selectGrunt(tree.Nodes, info);
		}

		private void addNodes(XmlNode xml, TreeNodeCollection nodes)
		{
			foreach (XmlNode child in xml.ChildNodes)
			{
				// Other elements, including a soil's PROPERTY children, never become tree nodes;
				// only GROUP recurses.
				if (child.Name != "GROUP" && child.Name != "GRUNT") continue;
				string code = attr(child, "code");
				string name = attr(child, "name");
				TreeNode node = nodes.Add(name != "" ? name : code);
				node.Tag = child;
				if (child.Name == "GROUP") addNodes(child, node.Nodes);
			}
		}

		/// <summary>
		/// Depth-first search that stops at the first GRUNT whose code matches and reports whether
		/// one was found.
		/// </summary>
		private bool selectGrunt(TreeNodeCollection nodes, GRUNTINFO info)
		{
			foreach (TreeNode node in nodes)
			{
				XmlNode x = (XmlNode)node.Tag;
				if (x.Name == "GRUNT" && attr(x, "code") == info.gruntCode)
				{
					tree.SelectedNode = node;
					// Assigning SelectedNode raises AfterSelect, which has already rebuilt
					// propBoxes for this soil; a value with no matching ROW code leaves its box on
					// the blank item, and each match regenerates the code text.
					foreach (PROPERTYRECORD p in info.propList)
						foreach (KeyValuePair<string, ComboBox> box in propBoxes)
							if (box.Key == p.propCode)
								foreach (object item in box.Value.Items)
									if (((ComboItem)item).code == p.valueCode) box.Value.SelectedItem = item;
					return true;
				}
				if (selectGrunt(node.Nodes, info)) return true;
			}
			return false;
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A GROUP selection leaves the panel empty and skips makeCode, so the code box keeps
			// its previous text.
			propPanel.Controls.Clear();
			propBoxes.Clear();
			XmlNode x = (XmlNode)e.Node.Tag;
			if (x.Name != "GRUNT") return;
			krName = e.Node.Text;
			int y = 4;
			foreach (XmlNode prop in x.ChildNodes)
			{
				if (prop.Name != "PROPERTY") continue;
				Label l = new Label();
				string pname = attr(prop, "name");
				l.Text = pname != "" ? pname : attr(prop, "code");
				l.Location = new Point(4, y + 3);
				l.Size = new Size(110, 20);
				ComboBox cb = new ComboBox();
				cb.DropDownStyle = ComboBoxStyle.DropDownList;
				cb.Location = new Point(118, y);
				cb.Size = new Size(160, 20);
				// Blank first item means no value, and makeCode leaves that property out.
				cb.Items.Add(new ComboItem("", ""));
				foreach (XmlNode row in prop.ChildNodes)
					if (row.Name == "ROW") cb.Items.Add(new ComboItem(attr(row, "code"), attr(row, "value")));
				cb.SelectedIndex = 0;
				cb.SelectedIndexChanged += delegate { makeCode(); };
				propPanel.Controls.Add(l);
				propPanel.Controls.Add(cb);
				propBoxes.Add(new KeyValuePair<string, ComboBox>(attr(prop, "code"), cb));
				// 26 pixels per property row; the panel scrolls when they overflow it.
				y += 26;
			}
			makeCode();
		}

		/// <summary>
		/// Код из выбранного грунта и значений его свойств (пустые значения пропускаются).
		/// </summary>
		private void makeCode()
		{
			TreeNode node = tree.SelectedNode;
			if (node == null || ((XmlNode)node.Tag).Name != "GRUNT") return;
			// Example: soil "G1" with box A on code "x" and box B blank gives "|G1|A:x".
			string code = "|" + attr((XmlNode)node.Tag, "code");
			foreach (KeyValuePair<string, ComboBox> box in propBoxes)
			{
				ComboItem item = (ComboItem)box.Value.SelectedItem;
				if (item != null && item.code != "") code += "|" + box.Key + ":" + item.code;
			}
			text_code.Text = code;
		}

		private void btn_sgg_Click(object sender, EventArgs e)
		{
			SGG grid = new SGG(parent.DataBasestr, text_sgg.Text, krName);
			// The SGG window is opened modeless, so this form disables itself meanwhile.
			Enabled = false;
			grid.parent = this;
			grid.Show();
		}

		public void SetSGG(string sggString, string sggName, string sggHar)
		{
			text_sgg.Text = sggString;
			msg_sggname.Text = sggName + " " + sggHar;
			// The group name stands in for the soil name only when no soil node has been selected.
			if (krName == "") krName = sggName;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Taken from the text box, so a hand-edited code is kept as typed, apart from
			// trimming.
			codeString = text_code.Text.Trim();
			sgg = text_sgg.Text;
			sggname = msg_sggname.Text;
			parent.Enabled = true;
			parent.setNewGrunt(codeString, krName, sggname, sgg);
			Close();
		}

		private static string attr(XmlNode node, string name)
		{
			// Nodes without attributes and missing attributes both give an empty string.
			XmlAttribute a = node.Attributes == null ? null : node.Attributes[name];
			return a == null ? "" : a.Value;
		}

		private class ComboItem
		{
			public string code;
			public string value;
			public ComboItem(string code, string value) { this.code = code; this.value = value; }
			/// <summary>
			/// Shows the value, or the code when the value is empty; the blank item shows as empty.
			/// </summary>
			public override string ToString() { return value != "" ? value : code; }
		}
	}
}
