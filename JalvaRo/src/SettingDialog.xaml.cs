/*
 * A settings dialog with a tree of pages on the left and, on the right, an editor panel for the
 * selected page. Each panel is created on its first visit by the PanelDynamicFactory that the
 * caller supplies. It then stays in RightPanel, and later visits only toggle its visibility.
 * Panels that implement IBindEnabler expose a SplitWpfControlBindObject, which the dialog drives
 * through load, restore, lost focus and check-and-store. Page changes come from the tree selection
 * event or from navigation buttons inside panels, and both end in setCurrentPanel reading the
 * shared currentPage. Static fields carry the last page and the collapsed tree nodes from one
 * dialog instance to the next.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Controls.Primitives;
using WpfExt;

//****************************************************************************
//Window_Loaded       , первичный вызов - после инициализации в конструкторе
//Window_LostFocus - вызов при потере фокуса окна
//buttonCancel_Click  - вызов после нажатия кнопки Cancel

namespace JalvaRo
{
	public partial class SettingDialog : Window
	{
		/// <summary>
		/// These static flags are overwritten by every constructor call, so they always hold the
		/// values of the most recently created dialog.
		/// </summary>
		public static bool		PlanExist	  = true;
		public static bool		GruntExist    = true;
		public static bool		isNadzem      = false;
		public static bool		isRecover     = true;

		/// <summary>
		/// Holds a tree item Name, and the matching panel type name is this value plus "Control".
		/// Because it is static, the page shown at closing becomes the start page next time, unless
		/// a non-empty startPage is passed.
		/// </summary>
		private static string	currentPage		= "CommonSet";
		/// <summary>
		/// Holds the names of the tree items that were not expanded when a dialog last closed.
		/// Window_Closing fills it and Window_Loaded replays it.
		/// </summary>
		public static List<string>	callapceCells	= new List<string>();

		public WpfExt.SplitWpfBindObject	bnd;
		public PanelDynamicFactory			m_dynFactory;
		/// <summary>
		/// Every constructor replaces it with new settings built from 5 and the nadzem flag.
		/// </summary>
		public static OptimalPrecSettings	precSetting = null;

		//*********************************************************************
		public SettingDialog(PanelDynamicFactory dynFactory, string startPage,
									bool planExist, bool gruntExist, bool IsNadzem, bool IsRecover)
		{
			InitializeComponent();
			PlanExist	= planExist;
			GruntExist	= gruntExist;
			isNadzem	= IsNadzem;
			isRecover	= IsRecover;

			// A null or empty startPage keeps the page remembered from the previous dialog.
			if(!string.IsNullOrEmpty(startPage))
			{
				currentPage = startPage;
			}

			bnd				= new WpfExt.SplitWpfBindObject(this);
			m_dynFactory	= dynFactory;

			precSetting		= new OptimalPrecSettings(5, IsNadzem);
		}
		//*********************************************************************
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// With no page name, all setup below is skipped and fullLoad stays false, so the tree
			// selection handler keeps ignoring changes.
			if(string.IsNullOrEmpty(currentPage)) return;
			TechTubePanelDelete();

			// The tree's collapse state is restored before the menu update, so the Collapse and
			// Expand menu items match the restored tree.
			restoreCollapsed(SettingTreeView.Items, ExpandedType.Last);
			ContextMenuShowUpdate();

			// fullLoad is still false here, so selecting the tree item does not run the
			// SelectedItemChanged logic; the panel is created directly by setCurrentPanel.
			setCurrentTreeItemAndPanel(currentPage);
			bnd.OnLoaded();

			// Calls OnLoaded, without Restore, on every panel now in RightPanel, after the
			// window's own bind object has loaded.
			panelsBindBindUpdate();
			// From here on, a tree selection by the user stores the old page and switches panels.
			fullLoad = true;
		}
		//*********************************************************************
		private void TechTubePanelDelete()
		{
			
			// Acts only when the tree has exactly 9 top-level items and the last one has exactly 2
			// children; the second child is then removed. Any other tree shape is left untouched.
			int count = SettingTreeView.Items.Count;
			if(count != 9) return;

			object	item = SettingTreeView.Items[count-1];
			if(item == null ||
				item is TreeViewItem == false ) return;

			TreeViewItem	tvi = (TreeViewItem)item;
			count = tvi.Items.Count;
			if(count != 2) return;

			tvi.Items.RemoveAt(count-1);
		}
		//*********************************************************************
		private void Window_LostFocus(object sender, RoutedEventArgs e)
		{
			// Panels receive the event before the window's own bind object.
			panelsBindOnLostFocus(e);
			bnd.OnLostFocus(e);
		}
		//**********************************************************************
		private void buttonOk_Click(object sender, RoutedEventArgs e)
		{
			// ecNorm is the only result treated as success; a failed check, or ecError when no panel
			// of that name exists, keeps the dialog open and stores nothing further.
			if(panelOneCheckAndStore(currentPage, true) != Utils.ecNorm) return;

			// The precision page is stored as well and its result is not checked; if that panel
			// was never created, the call just returns ecError.
			if(currentPage != "OptimalPrecSet")
			{
				panelOneCheckAndStore("OptimalPrecSet", true);
			}

			bnd.OnOk();
		}
		//******************************************************************
		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			bnd.OnCancel();
		}
		//******************************************************************
		private void PanelButton_Click(object sender, RoutedEventArgs e)
		{
			object item = e.OriginalSource;
			if(item == null) return;

			// A radio button named dgmType4 closes the dialog temporarily; clicks from any other
			// radio button that reach this handler are ignored.
			if(item is RadioButton)
			{
				if(((RadioButton)item).Name == "dgmType4") bnd.OnTempClose(item);
				return;
			}
			if(item is Button == false) return;

			// Any button first checks and stores the current page. A failure keeps the user on
			// that page and skips both navigation and the temporary close.
			if(panelOneCheckAndStore(currentPage, true) != Utils.ecNorm) return;

			if(currentPage != "OptimalPrecSet")
			{
				panelOneCheckAndStore("OptimalPrecSet", true);
			}

			Button btn = (Button)item;
			if(btn == null) return;

			string	objName = btn.Name;
			// Each recognised button name maps to a tree item Name. Several names lead to the same
			// page: GoToTube and GoToTubeProp both open TubeSet.
			if(objName == "GoToTube")			{ setCurrentTreeItemAndPanel("TubeSet"); return; }
			if(objName == "GoToZoom")			{ setCurrentTreeItemAndPanel("ZoomSet"); return; }
			if(objName == "GoToTopografy")		{ setCurrentTreeItemAndPanel("GtpTopografy"); return; }
			if(objName == "GoToPlaneParallel")	{ setCurrentTreeItemAndPanel("ParallelSet"); return; }

			if(objName == "GoGruntProfil")		{ setCurrentTreeItemAndPanel("GruntSet"); return; }
			if(objName == "GoLMZProfil")		{ setCurrentTreeItemAndPanel("LMZ"); return; }

			if(objName == "GoTubeProfil")		{ setCurrentTreeItemAndPanel("ProfilSet"); return; }
			if(objName == "GoOptimalProfil")	{ setCurrentTreeItemAndPanel("OptimalSet"); return; }
			if(objName == "GoToOptPrec")		{ setCurrentTreeItemAndPanel("OptimalPrecSet"); return; }

			if(objName == "GoToTubeProp")		{ setCurrentTreeItemAndPanel("TubeSet"); return; }
			if(objName == "GoToCrossRoad")		{ setCurrentTreeItemAndPanel("CrossRoadSet"); return; }
			if(objName == "GoToCrossTube")		{ setCurrentTreeItemAndPanel("CrossTubeSet"); return; }
			if(objName == "GoToCrossLEP")		{ setCurrentTreeItemAndPanel("CrossLEPSet"); return; }
			if(objName == "GoToCrossWater")		{ setCurrentTreeItemAndPanel("CrossWaterSet"); return; }
			if(objName == "GoToCrossOpt")		{ setCurrentTreeItemAndPanel("CrossOptObjSet"); return; }
			if(objName == "GoToDgm")			{ setCurrentTreeItemAndPanel("DGMSet"); return; }
			if(objName == "GoToCrossStopValve")	{ setCurrentTreeItemAndPanel("CrossStopValveSet"); return; }
			if(objName == "GoToCrossBallast")	{ setCurrentTreeItemAndPanel("CrossBallastSet"); return; }
			if(objName == "GoToCrossInwall")	{ setCurrentTreeItemAndPanel("CrossInwallSet"); return; }
			if(objName == "GoToCrossCautionSigns")	{ setCurrentTreeItemAndPanel("CautionSignsSet"); return; }
			if(objName == "GoToCrossTransfer")	{ setCurrentTreeItemAndPanel("CrossTransferSet"); return; }

			if(objName == "GoToForZona")		{ setCurrentTreeItemAndPanel("ForZonaSet"); return; }

			if(objName == "GoToPodval")			{ setCurrentTreeItemAndPanel("PodvalSet"); return; }
			if(objName == "GoToPodvalAddCommon")	{ setCurrentTreeItemAndPanel("PodvalAddCommonSet"); return; }
			if(objName == "GoToPodvalOtmAdd")		{ setCurrentTreeItemAndPanel("PodvalAddAltSet"); return; }
			if(objName == "GoToPodvalFromAddCommon")	{ setCurrentTreeItemAndPanel("PodvalSet");		 return; }
			if(objName == "GoToPodvalFromAddAlt")		{ setCurrentTreeItemAndPanel("PodvalSet");		 return; }
			if(objName == "GoToVynoska")		{ setCurrentTreeItemAndPanel("VynoskaSet"); return; }
			if(objName == "GoToOrdinate")		{ setCurrentTreeItemAndPanel("OrdinateSet"); return; }
			if(objName == "GoToScaledLine")		{ setCurrentTreeItemAndPanel("ScaledLineSet"); return; }

			if(objName == "GoToLep")			{ setCurrentTreeItemAndPanel("LepSet"); return; }

			if(objName == "GoToNadzem")			{ setCurrentTreeItemAndPanel("NadzemSet"); return; }
			if(objName == "GoToTechTube")		{ setCurrentTreeItemAndPanel("TechTubeSet"); return; }

			// A button whose name is not in the list above closes the dialog temporarily through
			// bnd, passing the button along.
			bnd.OnTempClose(item);
		}
		//*********************************************************************
		private Control addPanel(string panelName)
		{
			// Returns null when the factory has no panel for the name.
			Control	ctrl = m_dynFactory.CreatePanel(panelName);
			if(ctrl == null) return null;

			RightPanel.Children.Add(ctrl);
			// A new panel gets only OnLoaded, without Restore.
			panelOneBindUpdate(ctrl, false);

			return ctrl;
		}
		//*********************************************************************
		private void setCurrentPanel()
		{
			Control curr		= null;
			Control required	= null;

			// Looks for the visible panel and for the panel whose type name is currentPage plus
			// "Control"; for example, page "TubeSet" matches type TubeSetControl. Only types
			// derived directly from UserControl are considered.
			foreach(Control item in RightPanel.Children)
			{
				if(item == null) continue;

				Type   type = item.GetType();
				if(type.BaseType.Name != "UserControl") continue;

				if(type.Name == currentPage + "Control") required = item;

				if(item.Visibility == Visibility.Visible) curr = item;
			}

			if(curr == required && required != null) return;
			// The previously visible panel is hidden before the required one is added or shown.
			if(curr != null) curr.Visibility = Visibility.Hidden;

			if(required == null)
			{
				// The two optimal pages are always created together and linked to each other. The
				// one not requested is hidden at once, so a later switch to it finds it already
				// present.
				if(currentPage != "OptimalSet" && currentPage != "OptimalPrecSet")
				{
					addPanel(currentPage);
				}
				else
				{
					OptimalSetControl		opt	= (OptimalSetControl)addPanel("OptimalSet");
					OptimalPrecSetControl	prc	= (OptimalPrecSetControl)addPanel("OptimalPrecSet");

					opt.precSetControl = prc;
					prc.optSetControl  = opt;

					if(currentPage == "OptimalSet") prc.Visibility = Visibility.Hidden;
					else							opt.Visibility = Visibility.Hidden;
				}

				return;
			}

			// Showing a panel that already exists calls Restore before OnLoaded, unlike first
			// creation in addPanel.
			panelOneBindUpdate(required, true);
			required.Visibility = Visibility.Visible;
		}
		//*********************************************************************
		public SplitWpfControlBindObject getBindPanelObject(string panelName)
		{
			// Matches panels by type name, panelName plus "Control". Returns null if no such panel
			// exists yet or if it does not implement IBindEnabler.
			foreach(Control item in this.RightPanel.Children)
			{
				if(item == null || (item is IBindEnabler) == false) continue;

				Type   type = item.GetType();
				if(type.BaseType.Name != "UserControl") continue;
				if(type.Name != panelName + "Control") continue;

				IBindEnabler ibnd = item as IBindEnabler;
				if(ibnd != null) return ibnd.getBindObject();
			}
			return null;
		}
		//*********************************************************************
		private void panelOneBindUpdate(Control item, bool restore)
		{
			if(item == null || (item is IBindEnabler) == false) return;

			IBindEnabler	ibnd = item as IBindEnabler;
			if(ibnd == null) return;

			SplitWpfControlBindObject	bndp = ibnd.getBindObject();
			if(bndp == null) return;

			// restore is true only when an existing panel is shown again.
			if(restore) bndp.Restore();

			bndp.OnLoaded();
		}
		//*********************************************************************
		private void panelsBindBindUpdate()
		{
			foreach(Control item in RightPanel.Children)
			{
				this.panelOneBindUpdate(item, false);
			}
		}
		//*********************************************************************
		private int panelOneCheckAndStore(string name, bool errMessage)
		{
			SplitWpfControlBindObject	bndp = this.getBindPanelObject(name);
			// ecError marks a page whose panel has not been created yet, which differs from the
			// success value ecNorm.
			if(bndp == null) return Utils.ecError;

			return bndp.CheckAndStore(errMessage);
		}
		//*********************************************************************
		private void panelsBindOnLostFocus(RoutedEventArgs e)
		{
			// Forwards lost focus to every bound panel, hidden ones included.
			foreach(Control item in this.RightPanel.Children)
			{
				if(item == null || (item is WpfExt.IBindEnabler) == false) continue;
				IBindEnabler	ibnd = item as IBindEnabler;
				if(ibnd == null) continue;
				SplitWpfControlBindObject	bndp = ibnd.getBindObject();
				if(bndp == null) continue;
				bndp.OnLostFocus(e);
			}
		}
		//*********************************************************************
		private bool setCurrentTreeItem(ItemCollection Items)
		{
			// Searches depth-first by Name and selects the first match. Returns false if nothing
			// matches, and the selection is then left as it was.
			foreach(object item in Items)
			{
				if(item == null || item is TreeViewItem == false) continue;
				TreeViewItem tvi = (TreeViewItem)item;
				if(tvi.Name == currentPage)
				{
					tvi.IsSelected = true; return true;
				}

				if(setCurrentTreeItem(tvi.Items)) return true;
			}
			return false;
		}
		//*********************************************************************
		private void setCurrentTreeItemAndPanel(string name)
		{
			if(string.IsNullOrEmpty(name)) return;

			// fullLoad is saved and restored, so the programmatic selection below does not trigger
			// the check-and-store in SelectedItemChanged. Before Window_Loaded finishes, it stays
			// false either way.
			bool oldFull	= fullLoad;
			fullLoad		= false;

			currentPage		= name;
			setCurrentTreeItem(SettingTreeView.Items);
			setCurrentPanel();
			SettingTreeView.Focus();

			fullLoad		= oldFull;
		}
		//*********************************************************************
		private void SettingTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<Object> e)
		{
			// Ignored during load and during programmatic selection.
			if(!fullLoad) return;

			object itemOld = e.OldValue;
			if(itemOld != null && itemOld is TreeViewItem)
			{
				TreeViewItem tvi = (TreeViewItem)itemOld;
				// The page being left is stored without error messages. The result is ignored, so
				// the switch happens even when the check fails.
				panelOneCheckAndStore(tvi.Name, false);
			}

			object	item = SettingTreeView.SelectedItem;
			if(item == null || item is TreeViewItem == false) return;

			currentPage = ((TreeViewItem)item).Name;
			setCurrentPanel();
		}

		private bool fullLoad = false;

		//*********************************************************************
		//*********************************************************************
		//*********************************************************************
		private void findCollapseAndExpanded(ref bool expand, ref bool collapse, ItemCollection Items)
		{
			// Sets expand if any node with children is expanded and collapse if any such node is
			// collapsed; nodes without children are skipped. Both flags are only ever set to true
			// here, so the caller must start them false.
			foreach(object item in Items)
			{
				if(item == null || item is TreeViewItem == false) continue;
				TreeViewItem	tvi = (TreeViewItem)item;
				if(tvi.Items.Count < 1) continue;

				if(tvi.IsExpanded)	expand	 = true;
				else				collapse = true;

				findCollapseAndExpanded(ref expand, ref collapse, tvi.Items);
			}
		}
		//*********************************************************************
		private void ContextMenuShowUpdate()
		{
			bool		expand = false, collapse = false;
			findCollapseAndExpanded(ref expand, ref collapse, SettingTreeView.Items);
			// Collapse is enabled only when something is expanded, and Expand only when something
			// is collapsed.
			MenuItemCollapse.IsEnabled	= expand;
			MenuItemExpanded.IsEnabled	= collapse;
		}
		//*********************************************************************
		private bool storeCollapsed(ItemCollection Items)
		{
			// Records every item that is not expanded at any depth, leaves included.
			foreach(object item in Items)
			{
				if(item == null || item is TreeViewItem == false) continue;
				TreeViewItem	tvi = (TreeViewItem)item;
				if(tvi.IsExpanded == false)
				{
					callapceCells.Add(tvi.Name);
				}

				storeCollapsed(tvi.Items);
			}
			return false;
		}
		//*********************************************************************
		private bool restoreCollapsed(ItemCollection Items, ExpandedType exType)
		{
			foreach(object item in Items)
			{
				if(item == null || item is TreeViewItem == false) continue;
				TreeViewItem	tvi = (TreeViewItem)item;

				// The Last mode only collapses recorded names and never expands anything, so other
				// items keep the state they have when the dialog loads.
				if(exType == ExpandedType.Last && callapceCells.Contains(tvi.Name) == true)
				{
					tvi.IsExpanded = false;
				}
				if(exType == ExpandedType.Collapse)
				{
					tvi.IsExpanded = false;
				}
				if(exType == ExpandedType.Expandes)
				{
					tvi.IsExpanded = true;
				}
				restoreCollapsed(tvi.Items, exType);
			}
			return false;
		}
		//*********************************************************************
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The list is cleared first, so it holds only this closing's state and no names from
			// earlier dialogs.
			callapceCells.Clear();
			storeCollapsed(SettingTreeView.Items);
		}
		//*********************************************************************
		private void MenuItem_Collapse_Click(object sender, RoutedEventArgs e)
		{
			restoreCollapsed(SettingTreeView.Items, ExpandedType.Collapse);
			ContextMenuShowUpdate();
		}
		//*********************************************************************
		private void MenuItem_Expanded_Click(object sender, RoutedEventArgs e)
		{
			restoreCollapsed(SettingTreeView.Items, ExpandedType.Expandes);
			ContextMenuShowUpdate();
		}
		//*********************************************************************
		private void TreeItem_Collapsed(object sender, RoutedEventArgs e)
		{
			ContextMenuShowUpdate();
		}
		//*********************************************************************
		private void TreeItem_Expanded(object sender, RoutedEventArgs e)
		{
			ContextMenuShowUpdate();
		}
		//*********************************************************************
		//*********************************************************************
		//*********************************************************************
		public enum ExpandedType
		{
			/// <summary>
			/// Collapse and Expandes force every item into that state; Last replays callapceCells.
			/// </summary>
			Collapse = 0, Expandes, Last,
		}

		/// <summary>
		/// The base implementation returns null for every name, so panels appear only when a
		/// derived factory overrides CreatePanel.
		/// </summary>
		public class PanelDynamicFactory
		{
			public virtual Control CreatePanel(string panelName)
			{
				return null;
			}
		}
	}
}
