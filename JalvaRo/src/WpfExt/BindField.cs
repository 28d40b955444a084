/*
 * Binds dialog fields to WPF controls found by name in a host Control, with one class per kind of
 * value. Each subclass's fieldInit looks up its control with FindName using the protected name
 * field and returns Utils.ecNorm or Utils.ecError. setControlValue copies the held value into the
 * control, getControlValue copies the control's contents back, and testControlValue checks the
 * text without changing the held value. Text-based numeric bindings keep a formatted valueAsString
 * that only initialisation sets, so initialisation must run before setControlValue. List-style
 * bindings fill their Selector from virtual index callbacks that subclasses override, stopping at
 * the first index that does not return ecNorm or that yields null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections.Generic;

namespace WpfExt {
	/// <summary>
	/// Base for every binding. Its virtual members are no-ops or neutral defaults, so a subclass
	/// overrides only the directions it supports; labels and enable flags, for example, implement
	/// only setControlValue.
	/// </summary>
	public class BindField {
		public virtual Object getControlPtr() {
			return null;
		}
		public virtual void setControlValue() {}
		public virtual void getControlValue() {}
		/// <summary>
		/// Passes by default, so a binding without validation never blocks the caller. errMessage
		/// chooses whether a failing subclass shows a message box.
		/// </summary>
		public virtual bool testControlValue(bool errMessage) {
			return true;
		}
		/// <summary>
		/// store and restore are empty hooks, and nothing in these classes calls them.
		/// </summary>
		public virtual void store() {}
		/// <summary>
		/// The base returns the failure code; ecNorm means success and ecError failure throughout these
		/// classes.
		/// </summary>
		public virtual int fieldInit(Control control) {
			return Utils.ecError;
		}
		public virtual void restore() {}

		// простая инициализация контрола без обращения к хосту
		public virtual void fieldInitLight(Control control) {}

		// проверять наличие тумблера полной длины по наличию объекта с именем fullLen
		public static bool fullLenToggleExist(Control control) {
			// Any element type qualifies; nothing here requires the element to be a toggle.
			object element = control.FindName("fullLen");
			return element != null;
		}
	}

	/// <summary>
	/// Plain string binding. Text is copied both ways unchanged, and any text, empty included,
	/// passes validation once the box has been found.
	/// </summary>
	public class BindTextRaw : BindField {
		protected string value = "";
		private TextBox textbox;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			// A subclass must set name before fieldInit. A missing element, or one that is not a
			// TextBox, reports an error naming the field and leaves textbox null, which turns
			// later calls into no-ops.
			element = control.FindName(name);
			if(element != null && element is TextBox) {
				textbox = (TextBox)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddTextBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return textbox;
		}
		public override void setControlValue() {
			if(textbox == null)
				return;
			textbox.Text = value;
		}
		public override void getControlValue() {
			if(textbox == null)
				return;
			value = textbox.Text;
		}
		/// <summary>
		/// Validation fails only when fieldInit did not find the box.
		/// </summary>
		public override bool testControlValue(bool errMessage) {
			if(textbox == null)
				return false;
			return true;
		}
	}

	/// <summary>
	/// Double binding that shows a rounded copy of value but keeps full precision unless the user
	/// edits the text.
	/// </summary>
	public class BindDoubleRaw : BindField {
		protected double value;
		protected string title;
		private TextBox textbox;
		private string valueAsString;
		protected string name;
		protected CheckType checktype;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is TextBox) {
				textbox = (TextBox)element;
				// The display string is cached so getControlValue can tell an untouched field from
				// an edited one. For example, value 1.23456 is shown as 1.235 and stays 1.23456 if
				// the text is left alone.
				valueAsString = doubleToStringDlg(value, prec(value));
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddDoubleBind " + name);
			return Utils.ecError;
		}

		public override void fieldInitLight(Control control) {
			// Refreshes only the cached display string; textbox is left as it was.
			valueAsString = doubleToStringDlg(value, prec(value));
		}

		public override object getControlPtr() {
			return textbox;
		}
		public override void setControlValue() {
			if(textbox == null)
				return;
			textbox.Text = valueAsString;
		}
		public override void getControlValue() {
			if(textbox == null)
				return;
			// Unchanged text means no edit, so value keeps the digits that rounding hid.
			if(textbox.Text == valueAsString)
				return;
			double parsed = 0.0;
			// Text that cannot be parsed is ignored here and value stays as before; reporting is
			// left to testControlValue.
			if(Utils.stringToDouble(ref parsed, textbox.Text) != Utils.ecNorm)
				return;
			value = parsed;
			// The cache is rebuilt from the new number, so a second call with the same text is
			// again a no-op.
			valueAsString = doubleToStringDlg(parsed, prec(parsed));
		}
		/// <summary>
		/// Parses without storing. A parse failure, an unmet checktype, or a checktype other than
		/// the four tested all fall through to the failure path.
		/// </summary>
		public override bool testControlValue(bool errMessage) {
			if(textbox == null)
				return false;
			double parsed = 0.0;
			if(Utils.stringToDouble(ref parsed, textbox.Text) == Utils.ecNorm) {
				if(checktype == CheckType.NoCheck)
					return true;
				// GZero needs a strictly positive value, GEZero zero or more, and NZero anything
				// except exactly zero.
				if(checktype == CheckType.GZero && parsed > 0)
					return true;
				if(checktype == CheckType.GEZero && parsed >= 0.0)
					return true;
				if(checktype == CheckType.NZero && parsed != 0.0)
					return true;
			}
			if(errMessage)
				System.Windows.MessageBox.Show("Некорректное значение \"" + textbox.Text + "\" в поле \"" + title + "\"!", "СПЛИТ");
			return false;
		}

		/// <summary>
		/// At six digits or more the value is printed unrounded by Convert.ToString. Otherwise it
		/// is rounded first, so 0.123456 with prec 3 becomes 0.123.
		/// </summary>
		private string doubleToStringDlg(double val, int prec) {
			if(prec >= 6)
				return Convert.ToString(val);
			return Convert.ToString(Math.Round(val, prec));
		}

		/// <summary>
		/// Gives smaller magnitudes more decimals so they keep significant digits: 0.01 gets 3,
		/// 0.001 gets 4 and 0.0001 gets 5. Anything below 0.000075, zero included, gets 6 and is
		/// printed unrounded.
		/// </summary>
		private int prec(double val) {
			int digits = 3;
		    val = Math.Abs(val);
			if(val >= 0.0075)
				digits = 3;
			else if(val >= 0.00075)
				digits = 4;
			else if(val >= 0.000075)
				digits = 5;
			else
				digits = 6;
			return digits;
		}

		// динамическое создание поля ввода при инициализации диалога
		// обоснование выбора тип ввода - см. у вызывающей функции
		public int fieldDynamicCreate() {
			// The new box is not added to any parent here; getControlPtr hands it out. The display
			// string is cached the same way fieldInit does it.
			textbox = new TextBox();
			if(textbox == null)
				return Utils.ecError;
			valueAsString = doubleToStringDlg(value, prec(value));
			return Utils.ecNorm;
		}

	}

	/// <summary>
	/// Angle binding built like the double binding, but text conversion goes through StringToAngle
	/// and AngleToString. A subclass must override these, because the base versions fail and return
	/// an empty string.
	/// </summary>
	public class BindAngleRaw : BindField {
		/// <summary>
		/// Decimal count passed to AngleToString. Subclasses may change it before fieldInit, since
		/// the cached string is built with it.
		/// </summary>
		protected int prec = 2;
		protected double value;
		protected string title;
		private TextBox textbox;
		private string valueAsString;
		protected string name;
		protected CheckType checktype;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is TextBox) {
				textbox = (TextBox)element;
				valueAsString = AngleToString(value, prec);
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddAngleBind " + name);
			return Utils.ecError;
		}

		public override void fieldInitLight(Control control) {
			valueAsString = AngleToString(value, prec);
		}

		public override object getControlPtr() {
			return textbox;
		}
		public override void setControlValue() {
			if(textbox == null)
				return;
			textbox.Text = valueAsString;
		}
		public override void getControlValue() {
			if(textbox == null)
				return;
			// Untouched text keeps the unrounded angle, as in the double binding.
			if(textbox.Text == valueAsString)
				return;
			double parsed = 0.0;
			if(StringToAngle(ref parsed, textbox.Text) != Utils.ecNorm)
				return;
			value = parsed;
			valueAsString = AngleToString(parsed, prec);
		}
		public override bool testControlValue(bool errMessage) {
			if(textbox == null)
				return false;
			double parsed = 0.0;
			if(StringToAngle(ref parsed, textbox.Text) == Utils.ecNorm) {
				if(checktype == CheckType.NoCheck)
					return true;
				// Ranges are measured against Math.PI. GZero is the open interval (0, π), GEZero
				// the closed interval [0, π], and NZero excludes exactly 0, π and −π.
				if(checktype == CheckType.GZero && parsed > 0.0 && parsed < Math.PI)
					return true;
				if(checktype == CheckType.GEZero && parsed >= 0.0 && parsed <= Math.PI)
					return true;
				if(checktype == CheckType.NZero && parsed != 0.0 && parsed != Math.PI && parsed != -Math.PI)
					return true;
			}
			if(errMessage)
				System.Windows.MessageBox.Show("Некорректное значение \"" + textbox.Text + "\" в поле \"" +
					title + "\"!", "СПЛИТ");
			return false;
		}

		/// <summary>
		/// Returns ecError, so without an override every angle text fails to parse and
		/// testControlValue always fails.
		/// </summary>
		protected virtual int StringToAngle(ref double ang, string s) {
			return Utils.ecError;
		}
		protected virtual string AngleToString(double ang, int Prec) {
			return "";
		}
	}

	/// <summary>
	/// Integer binding with no display cache: the text is regenerated from value on every set and
	/// reparsed on every get.
	/// </summary>
	public class BindIntegerRaw : BindField {
		protected int value;
		protected string title;
		private TextBox textbox;
		protected string name;
		protected CheckType checktype;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is TextBox) {
				textbox = (TextBox)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("BindInteger " + name);
			return Utils.ecError;
		}

		public override object getControlPtr() {
			return textbox;
		}
		public override void setControlValue() {
			if(textbox == null)
				return;
			textbox.Text = value.ToString();
		}
		public override void getControlValue() {
			if(textbox == null)
				return;
			int parsed = 0;
			// A failed parse leaves value unchanged.
			if(Utils.stringToInteger(ref parsed, textbox.Text) == Utils.ecNorm)
				value = parsed;
		}
		public override bool testControlValue(bool errMessage) {
			if(textbox == null)
				return false;
			int parsed = 0;
			if(Utils.stringToInteger(ref parsed, textbox.Text) == Utils.ecNorm) {
				if(checktype == CheckType.NoCheck)
					return true;
				// Same sign checks as the double binding, applied to integers.
				if(checktype == CheckType.GZero && parsed > 0)
					return true;
				if(checktype == CheckType.GEZero && parsed >= 0)
					return true;
				if(checktype == CheckType.NZero && parsed != 0)
					return true;
			}
			if(errMessage)
				System.Windows.MessageBox.Show("Некорректное значение \"" + textbox.Text + "\" в поле \"" + title + "\"!", "СПЛИТ");
			return false;
		}

		// динамическое создание поля ввода при инициализации диалога
		// обоснование выбора тип ввода - см. у вызывающей функции
		public int fieldDynamicCreate() {
			// Creates a detached box; unlike the double version there is no string to cache.
			textbox = new TextBox();
			if(textbox == null)
				return Utils.ecError;
			return Utils.ecNorm;
		}

	}

	/// <summary>
	/// Binds a zero-based selection index to any Selector, such as a ComboBox or ListBox.
	/// </summary>
	public class BindListRaw : BindField {
		protected Selector cbox;
		protected int value;
		protected string name;

		// ключевые функции
		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Selector) {
				cbox = (Selector)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddListBind " + name);
			return Utils.ecError;
		}

		public override object getControlPtr() {
			return cbox;
		}
		public override void setControlValue() {
			if(cbox == null)
				return;
			// The stored index is clamped into the existing items and written back to value. Value
			// 5 with three items selects and stores 2, and a negative value becomes 0.
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(value < 0)
				value = 0;
			if(value > itemCount - 1)
				value = itemCount - 1;
			cbox.SelectedIndex = value;
		}
		public override void getControlValue() {
			// -1 marks that there is no usable selection because there is no control or no items.
			// With items present but nothing selected, SelectedIndex also yields -1.
			value = -1;
			if(cbox == null)
				return;
			if(cbox.Items.Count < 1)
				return;
			value = cbox.SelectedIndex;
		}
	}

	/// <summary>
	/// List binding whose items are rebuilt from ListCellFromIndex on every setControlValue.
	/// </summary>
	public class BindDynamicListRaw : BindListRaw {
		// ключевые функции
		public override void setControlValue() {
			if(cbox == null)
				return;
			// Clearing first keeps repeated calls from duplicating rows.
			cbox.Items.Clear();

			int i;
			for(i = 0; true; ++i) {
				int ret = Utils.ecError;
				// Indexes are requested in order from 0 until the callback reports failure or
				// returns null. The base callback fails at once, which gives an empty list and no
				// selection.
				string str = ListCellFromIndex(ref ret, i);
				if(ret != Utils.ecNorm || str == null)
					break;
				WpfUtils.AddList(cbox, str);
			}
			// Clamping then follows the same rule as BindListRaw.
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(value < 0)
				value = 0;
			if(value > itemCount - 1)
				value = itemCount - 1;
			cbox.SelectedIndex = value;
		}

		// виртуальная функция - переопределяется в наследнике
		protected virtual string ListCellFromIndex(ref int ret, int index) {
			ret = Utils.ecError;
			return null;
		}

		public int fieldDynamicCreate() {
			cbox = new ComboBoxExt();
			if(cbox == null)
				return Utils.ecError;
			return Utils.ecNorm;
		}
	}

	/// <summary>
	/// Binds a double diameter to a list of values supplied by DiameterFromIndex.
	/// </summary>
	public class BindDiameterRaw : BindField {
		private Selector cbox;
		protected double diameter;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Selector) {
				cbox = (Selector)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddDiameterBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return cbox;
		}
		public override void setControlValue() {
			if(cbox == null)
				return;
			cbox.Items.Clear();
			int selIndex = 0;
			int index;
			for(index = 0; true; ++index) {
				int ret = Utils.ecError;
				double diam = DiameterFromIndex(ref ret, index);
				if(ret != Utils.ecNorm)
					break;
				// Items are shown as text from Utils.doubleToString with a second argument of 0.
				// The match below compares the doubles, not the text.
				WpfUtils.AddList(cbox, Utils.doubleToString(diam, 0));
				// Uses exact == comparison. The last equal entry wins, and with no match the first
				// row is selected.
				if(diam == diameter)
					selIndex = index;
			}
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(selIndex < 0)
				selIndex = 0;
			if(selIndex > itemCount - 1)
				selIndex = itemCount - 1;
			cbox.SelectedIndex = selIndex;
		}
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(cbox.Items.Count < 1)
				return;
			// The value is read back from DiameterFromIndex by position rather than parsed from
			// the item text, so it equals the source exactly. No selection counts as the first
			// row.
			int index = cbox.SelectedIndex;
			if(index < 0)
				index = 0;
			int ret = Utils.ecError;
			double diam = DiameterFromIndex(ref ret, index);
			if(ret != Utils.ecNorm)
				return;
			diameter = diam;
		}

		// виртуальная функция - переопределяется в наследнике
		protected virtual double DiameterFromIndex(ref int ret, int index) {
			ret = Utils.ecError;
			return 0.0;
		}
	}

	/// <summary>
	/// Binds a layer name. Row 0 is a placeholder meaning an empty name, and host layers follow
	/// from row 1.
	/// </summary>
	public class BindLayerRaw : BindField {
		private Selector cbox;
		protected string layerName = "";
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Selector) {
				cbox = (Selector)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddBlockBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return cbox;
		}
		// нуль соответствует пустому слою
		public override void setControlValue() {
			if(cbox == null)
				return;
			cbox.Items.Clear();
			WpfUtils.AddListSimple(cbox, "<Текущий>");
			int selIndex = 0;
			int i;
			for(i = 0; true; ++i) {
				int ret = Utils.ecError;
				// Callback index i maps to row i + 1 because of the placeholder.
				string str = LayerNameFromIndex(ref ret, i);
				if(ret != Utils.ecNorm || str == null)
					break;
				WpfUtils.AddListSimple(cbox, str);
				if( str == layerName)
					selIndex = i + 1;
			}
			// A name the host does not offer is appended so it stays visible and selected. With
			// three host layers it becomes row 4, which is i + 1 after the loop stopped at i = 3.
			if(selIndex <= 0 && layerName != null && layerName != "")
			{
				WpfUtils.AddListSimple(cbox, layerName);
				selIndex = i + 1;
			}
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(selIndex < 0)
				selIndex = 0;
			if(selIndex > itemCount - 1)
				selIndex = itemCount - 1;
			cbox.SelectedIndex = selIndex;
		}
		// нуль соответствует пустому слою
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(cbox.Items.Count < 1)
				return;
			// A missing selection counts as the placeholder and gives an empty name.
			int selIndex = cbox.SelectedIndex;
			if(selIndex < 0)
				selIndex = 0;
			if( selIndex == 0 ) {
				layerName = "";
				return;
			}
			int ret = Utils.ecError;
			// Row r maps back to callback index r − 1. For the appended row the callback fails at
			// that index, as it did when the loop stopped, so layerName keeps its old value, which
			// is that same name.
			string layer = LayerNameFromIndex(ref ret, selIndex - 1);
			if(ret != Utils.ecNorm || layer == null)
				return;
			layerName = layer;
		}
		protected virtual string LayerNameFromIndex(ref int ret, int index) {
			ret = Utils.ecError;
			return null;
		}

		public int fieldDynamicCreate() {
			cbox = new ComboBoxExt();
			if(cbox == null)
				return Utils.ecError;
			return Utils.ecNorm;
		}
	}

	/// <summary>
	/// Index binding that delegates to a ColorListBox's ColorIndex property instead of
	/// SelectedIndex.
	/// </summary>
	public class BindColorListRaw : BindListRaw {
		public override void setControlValue() {
			if(cbox == null)
				return;
			// With any other Selector type both directions are silent no-ops, and value is neither
			// clamped nor reset.
			if(!(cbox is ColorListBox))
				return;
			ColorListBox colorListBox = (ColorListBox)cbox;
			colorListBox.ColorIndex = value;
		}
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(!(cbox is ColorListBox))
				return;
			ColorListBox colorListBox = (ColorListBox)cbox;
			value = colorListBox.ColorIndex;
		}
	}
	/// <summary>
	/// Same pattern as the color binding, using WeightListBox.WeightIndex.
	/// </summary>
	public class BindWeightListRaw : BindListRaw {
		public override void setControlValue() {
			if(cbox == null)
				return;
			if(!(cbox is WeightListBox))
				return;
			WeightListBox weightListBox = (WeightListBox)cbox;
			weightListBox.WeightIndex = value;
		}
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(!(cbox is WeightListBox))
				return;
			WeightListBox weightListBox = (WeightListBox)cbox;
			value = weightListBox.WeightIndex;
		}
	}

	/// <summary>
	/// Binds a block name. Unlike the layer binding there is no placeholder row, so host blocks
	/// occupy rows from 0.
	/// </summary>
	public class BindBlockRaw : BindField {
		private Selector cbox;
		protected string blockName = "";
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Selector) {
				cbox = (Selector)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddBlockBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return cbox;
		}
		public override void setControlValue() {
			if(cbox == null)
				return;
			cbox.Items.Clear();
			// -1 means not yet found. It ends up as 0 when nothing matches and no extra row is
			// added.
			int selIndex = -1;
			int i;
			for(i = 0; true; ++i) {
				int ret = Utils.ecError;
				string str = BlockFromIndex(ref ret, i);
				if(ret != Utils.ecNorm || str == null)
					break;
				WpfUtils.AddListSimple(cbox, str);
				if(str == blockName)
					selIndex = i;
			}
			// A missing non-empty name is appended. The text <Нет> appears as it is, while any
			// other name gets a marker suffix that getControlValue strips again.
			if(selIndex < 0 && blockName != null && blockName != "") {
				if(blockName == "<Нет>") {
					WpfUtils.AddListSimple(cbox, blockName);
				} else {
					WpfUtils.AddListSimple(cbox, blockName + " <Блок не определен!>");
				}
				// The extra row is placed after all host blocks, at index i.
				selIndex = i;
			}
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(selIndex < 0)
				selIndex = 0;
			if(selIndex > itemCount - 1)
				selIndex = itemCount - 1;
			cbox.SelectedIndex = selIndex;
		}
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(cbox.Items.Count < 1)
				return;
			int index = cbox.SelectedIndex;
			// An editable ComboBox with SelectedIndex -1 holds free text typed by the user. That
			// text becomes the name after the marker suffix is removed.
			ComboBox comboBox = cbox as ComboBox;
			if(comboBox != null && comboBox.IsEditable && index < 0)
			{
				// editable combobox - выдергивание имени: 
				// из текста в редактируемом поле убираем "впечатанную" при отображении строку про неопределенный блок
				blockName = comboBox.Text.Replace(" <Блок не определен!>", "");
				return;
			}
			if(index < 0)
				index = 0;
			int ret = Utils.ecError;
			// This local name hides the field of the same name for the rest of the method. For the
			// appended row the lookup fails and blockName stays as it was.
			string name = BlockFromIndex(ref ret, index);
			if(ret != Utils.ecNorm || name == null)
				return;
			blockName = name;
		}
		protected virtual string BlockFromIndex(ref int ret, int index) {
			ret = Utils.ecError;
			return null;
		}
	}

	/// <summary>
	/// Binds an external-reference name. Row 0, &lt;Нет&gt;, stands for an empty name, like the
	/// layer binding's placeholder.
	/// </summary>
	public class BindXRefRaw : BindField {
		private Selector cbox;
		protected string blockName = "";
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Selector) {
				cbox = (Selector)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddXRefBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return cbox;
		}
		// нуль соответствует отсоединенной врезке
		public override void setControlValue() {
			if(cbox == null)
				return;
			cbox.Items.Clear();
			WpfUtils.AddListSimple(cbox, "<Нет>");
			int selIndex = 0;
			int i;
			for(i = 0; true; ++i) {
				int ret = Utils.ecError;
				string str = XrefFromIndex(ref ret, i);
				if(ret != Utils.ecNorm || str == null)
					break;
				WpfUtils.AddListSimple(cbox, str);
				if(str == blockName)
					selIndex = i + 1;
			}
			// An unknown name is appended with a detached marker at row i + 1. Selecting it leaves
			// blockName unchanged in getControlValue, because the callback fails at that index.
			if(selIndex <= 0 && blockName != null && blockName != "")
			{
				WpfUtils.AddListSimple(cbox, blockName + " <Ссылка отсоединена!>");
				selIndex = i + 1;
			}
			int itemCount = cbox.Items.Count;
			if(itemCount < 1)
				return;
			if(selIndex < 0)
				selIndex = 0;
			if(selIndex > itemCount - 1)
				selIndex = itemCount - 1;
			cbox.SelectedIndex = selIndex;
		}
		// нуль соответствует отсоединенной врезке
		public override void getControlValue() {
			if(cbox == null)
				return;
			if(cbox.Items.Count < 1)
				return;
			int selIndex = cbox.SelectedIndex;
			if(selIndex < 0)
				selIndex = 0;
			if( selIndex == 0 ) {
				blockName = "";
				return;
			}
			int ret = Utils.ecError;
			string xref = XrefFromIndex(ref ret, selIndex - 1);
			if(ret != Utils.ecNorm || xref == null)
				return;
			blockName = xref;
		}
		protected virtual string XrefFromIndex(ref int ret, int index) {
			ret = Utils.ecError;
			return null;
		}
	}

	/// <summary>
	/// Stores the checkbox state as an int flag.
	/// </summary>
	public class BindToggleRaw : BindField {
		protected int value;
		private System.Windows.Controls.CheckBox cbox;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is System.Windows.Controls.CheckBox) {
				cbox = (System.Windows.Controls.CheckBox)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddToggleBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return cbox;
		}
		public override void setControlValue() {
			if(cbox == null)
				return;
			// Any non-zero value checks the box; 5 and 1 both give true.
			cbox.IsChecked = new bool?((value == 0 ? 0 : 1) != 0);
		}
		public override void getControlValue() {
			// Reads are normalised to 0 or 1; an unchecked or indeterminate (null) box gives 0.
			value = 0;
			if(cbox == null)
				return;
			if(cbox.IsChecked == true)
				value = 1;
		}

		// динамическое создание кнопки ввода значения типа Да/Нет при инициализации диалога
		// обоснование выбора тип ввода - см. у вызывающей функции
		public int fieldDynamicCreate(string content) {
			cbox = new System.Windows.Controls.CheckBox();
			if(cbox == null)
				return Utils.ecError;
			cbox.Content = content;
			return Utils.ecNorm;
		}
	}

	/// <summary>
	/// Binds a zero-based index to a group of radio buttons named baseName followed by 1 to
	/// buttonCount.
	/// </summary>
	public class BindRadioButtonRaw : BindField {
		protected string baseName;
		protected int buttonCount;
		protected int value;
		List<System.Windows.Controls.RadioButton> buttonList = new List<System.Windows.Controls.RadioButton>();

		public override int fieldInit(Control control) {
			if(baseName == null || baseName == "" || buttonList == null) {
				Utils.ErrorMessage("Empty RadioButtonList");
				return Utils.ecError;
			}
			// Names are one-based and list positions zero-based: baseName rb with buttonCount 3
			// finds rb1, rb2 and rb3 at positions 0, 1 and 2. The first missing or wrongly typed
			// name stops the search and returns ecError, leaving buttons already found in the
			// list.
			for(int i = 1; i <= buttonCount; i++) {
				object element;
				string numberStr = baseName + i;
				element = control.FindName(numberStr);
				if(element != null && element is System.Windows.Controls.RadioButton) {
					buttonList.Add((System.Windows.Controls.RadioButton)element);
					continue;
				}
				Utils.ErrorMessage("AddRadioButtonBind " + numberStr);
				return Utils.ecError;
			}
			return Utils.ecNorm;
		}

		public override Object getControlPtr() {
			if(buttonList == null || buttonList.Count < 1)
				return null;
			return buttonList[0];
		}
		public override void setControlValue() {
			if(buttonList == null)
				return;
			int itemCount = buttonList.Count;
			if(itemCount < 1)
				return;
			if(value < 0)
				value = 0;
			if(value > itemCount - 1)
				value = itemCount - 1;
			// Only the chosen button is checked; clearing the others is left to WPF's radio-button
			// grouping. value is clamped as in BindListRaw.
			buttonList[value].IsChecked = new bool?(true);
		}
		public override void getControlValue() {
			value = 0;
			if(buttonList == null)
				return;
			int itemCount = buttonList.Count;
			if(itemCount < 1)
				return;
			// The first checked button wins; if none is checked the result is 0.
			for(int index = 0; index < itemCount; ++index) {
				if( buttonList[index].IsChecked == true) {
					value = index;
					break;
				}
			}
		}
	}

	/// <summary>
	/// One-way binding: the string is shown as Label content and never read back.
	/// </summary>
	public class BindLabelRaw : BindField {
		protected string value = "";
		private System.Windows.Controls.Label label;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is System.Windows.Controls.Label) {
				label = (System.Windows.Controls.Label)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddLabelBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return label;
		}
		public override void setControlValue() {
			if(label == null)
				return;
			label.Content = value;
		}
	}

	/// <summary>
	/// One-way binding of value to the IsEnabled flag of any Control; value is true by default.
	/// </summary>
	public class BindEnableRaw : BindField {
		protected bool value = true;
		private Control ctrl;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Control)
			{
				// то, что мы с ним делаем - заведомо доступно как Control
				ctrl = (Control)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("BindEnable " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return ctrl;
		}
		public override void setControlValue() {
			if(ctrl == null)
				return;
			ctrl.IsEnabled = value;
		}
	}

	/// <summary>
	/// Holds no value. setControlValue moves keyboard focus to the control and, for a TextBox,
	/// selects all of its text so typing replaces it.
	/// </summary>
	public class BindFocusRaw : BindField {
		private Control ctrl;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is Control) {
				ctrl = (Control)element;
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("BindFocus " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return ctrl;
		}
		public override void setControlValue() {
			if(ctrl == null)
				return;
			ctrl.Focus();
			if(ctrl is TextBox)
				((TextBox) ctrl).SelectAll();
		}
	}

	/// <summary>
	/// Not a BindField, so fieldInit and the control calls do not drive it. It only carries a
	/// closeStatus string, which is Cancel until changed, and an overridable store.
	/// </summary>
	public class BindCloseStatusRaw {
		public string closeStatus = "Cancel";
		public virtual void store() {}
	}

	/// <summary>
	/// Binds a distance shown as text through PkToString and StringToPk. It uses the same
	/// cached-string scheme as the angle binding but has no range check.
	/// </summary>
	public class BindPiketRaw : BindField {
		protected int prec = 2;
		protected double dist;
		private TextBox textbox;
		private string valueAsString;
		protected string name;

		public override int fieldInit(Control control) {
			object element;
			element = control.FindName(name);
			if(element != null && element is TextBox) {
				textbox = (TextBox)element;
				// valueAsString is set only here, because there is no fieldInitLight override.
				// Before a successful fieldInit, textbox is null and setControlValue does nothing.
				valueAsString = PkToString(dist, prec);
				return Utils.ecNorm;
			}
			Utils.ErrorMessage("AddPiketBind " + name);
			return Utils.ecError;
		}

		public override Object getControlPtr() {
			return textbox;
		}
		public override void setControlValue() {
			if(textbox == null)
				return;
			textbox.Text = valueAsString;
		}
		public override void getControlValue() {
			if(textbox == null)
				return;
			if(textbox.Text == valueAsString)
				return;
			double parsed = 0.0;
			if(StringToPk(ref parsed, textbox.Text) != Utils.ecNorm)
				return;
			dist = parsed;
			valueAsString = PkToString(parsed, prec);
		}
		public override bool testControlValue(bool errMessage) {
			if(textbox == null)
				return false;
			double parsed = 0.0;
			// Any text that StringToPk accepts passes; the base converter rejects everything.
			if(StringToPk(ref parsed, textbox.Text) == Utils.ecNorm) {
				return true;
			}
			if(errMessage)
				System.Windows.MessageBox.Show("Некорректное значение пикетажа \"" + textbox.Text + "\"!", "СПЛИТ");
			return false;
		}

		protected virtual int StringToPk(ref double dist, string pkStr) {
			return Utils.ecError;
		}
		protected virtual string PkToString(double dist, int Prec) {
			return "";
		}
	}

	/// <summary>
	/// fieldInit succeeds without looking up any control, and every other member keeps the base
	/// defaults.
	/// </summary>
	public class BindPiketRangeRaw : BindField {
		public override int fieldInit(Control control) {
			return Utils.ecNorm;
		}

	}
}
