/*
 * Registers a plugin with the host CAD application. On load it builds a dockable palette that
 * holds a ModelessForm, then adds three items to the host's default context menu. One item
 * re-shows that palette; the other two call the settings and editor routines on Class. Initialize
 * must run before any menu click, because the handlers use the palette stored in ps. Each handler
 * locks the active document before its action and disposes the lock afterward.
 */
using System;

using HostMgd.ApplicationServices;


using Teigha.DatabaseServices;

using Teigha.Geometry;

using Teigha.Runtime;


using System.Windows.Forms;

using System.Drawing;

using System.Drawing.Imaging;

using a = System.Windows.Forms;

using HostMgd.Windows;

using ReadProfile;

namespace ReadProfile 
{
    public class InitClass : IExtensionApplication
    {
        public PaletteSet ps;
        public ContextMenuExtension m_ContextMenu;
        public static UserControl myCtrl;

        /// <summary>
        /// The host calls this when the assembly loads. The palette is created before the menu so
        /// that the "Палитра" item always finds ps set.
        /// </summary>
        public void Initialize()
        {
            CreatePalette();
            AddContextMenu();
        }
        public void Terminate()
        {

        }
        public InitClass()
        {
        } // Конец Init

        private void CreatePalette()
        {
            ps = new PaletteSet("Редактор профиля");
            // Setting the minimum and current size to the same values makes the palette open at
            // 150 by 260.
            ps.MinimumSize = new System.Drawing.Size(150, 260);
            ps.Size = new System.Drawing.Size(150, 260);  // Размер сворачиваемого окна
            // myCtrl is static, so every InitClass instance shares the form created most recently.
            myCtrl = new ModelessForm();
            ps.Add("Редактор", myCtrl);
            ps.Visible = true;
            ps.Opacity = 70;
            ps.KeepFocus = true;
        }

        #region КОНТЕКСТНОЕ МЕНЮ
        private void AddContextMenu()
        {
            try
            {
                this.m_ContextMenu = new ContextMenuExtension();

                m_ContextMenu.Title = "Редактор профиля";

                HostMgd.Windows.MenuItem Item1 = new HostMgd.Windows.MenuItem("Палитра");
                Item1.Click += new System.EventHandler(CallbackOnClick1);
                m_ContextMenu.MenuItems.Add(Item1);

                HostMgd.Windows.MenuItem Item2 = new HostMgd.Windows.MenuItem("Настройка");
                Item2.Click += new System.EventHandler(CallbackOnClick2);
                m_ContextMenu.MenuItems.Add(Item2);

                HostMgd.Windows.MenuItem Item3 = new HostMgd.Windows.MenuItem("Редактор профиля");
                Item3.Click += new System.EventHandler(CallbackOnClick3);
                m_ContextMenu.MenuItems.Add(Item3);

                // Registering the extension with the application puts these items in the default
                // right-click menu rather than one tied to an object type.
                HostMgd.ApplicationServices.Application.AddDefaultContextMenuExtension(m_ContextMenu);
            }
            catch
            {

            }
        }
        private void CallbackOnClick1(object Sender, EventArgs e)
        {
            try
            {
                // MdiActiveDocument is used, so the lock always applies to whichever drawing is
                // active when the item is clicked.
                DocumentLock LockDoc = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
                // This reuses the palette built in CreatePalette rather than creating a new one.
                ps.Visible = true;
                LockDoc.Dispose();
            }
            catch
            {

            }
        }

        private void CallbackOnClick2(object Sender, EventArgs e)
        {
            try
            {
                DocumentLock LockDoc = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
                // Each click creates a fresh Class instance, so this object keeps no state between
                // clicks.
                Class Class = new Class();
                Class.RPsettings();
                LockDoc.Dispose();
            }
            catch
            {

            }
        }
        private void CallbackOnClick3(object Sender, EventArgs e)
        {
            try
            {
                DocumentLock LockDoc = HostMgd.ApplicationServices.Application.DocumentManager.MdiActiveDocument.LockDocument();
                Class Class = new Class();
                Class.RPeditor();
                LockDoc.Dispose();
            }
            catch
            {

            }
        }
        #endregion
    } // Конец класса
} // Конец пространства имен
