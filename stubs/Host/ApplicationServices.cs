// Stand-in for the CAD host's HostMgd.ApplicationServices namespace: the application, its open drawings and their
// locks. Alerts and messages go to HostStub.Io (standard output); modal dialogs are shown for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using HostMgd.EditorInput;
using HostStub;
using Teigha.DatabaseServices;

namespace HostMgd.ApplicationServices
{
    public sealed partial class Application
    {
        static DocumentCollection documentManager;
        static HostMgd.Windows.Window mainWindow;
        static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            { "TILEMODE", (short)1 },
            { "LOCALE", "RUS" },
        };

        public static DocumentCollection DocumentManager
        {
            get { return documentManager ?? (documentManager = new DocumentCollection()); }
        }

        /// <summary>The host's main window: a hidden form that owns the dialogs.</summary>
        public static HostMgd.Windows.Window MainWindow
        {
            get { return mainWindow ?? (mainWindow = new HostMgd.Windows.Window(new System.Windows.Forms.Form { Text = "host", ShowInTaskbar = false })); }
        }

        public static void ShowAlertDialog(string message)
        {
            Io.Out("[alert] " + message);
        }

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow)
        {
            return formToShow.ShowDialog();
        }

        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.IWin32Window owner, System.Windows.Forms.Form formToShow)
        {
            return formToShow.ShowDialog(owner);
        }

        public static void ShowModelessDialog(System.Windows.Forms.Form formToShow)
        {
            formToShow.Show();
        }

        public static object GetSystemVariable(string name)
        {
            return systemVariables.TryGetValue(name, out object value) ? value : null;
        }

        /// <summary>Menus added to the drawing's default right-click menu (stand-in only: read by the host runner).</summary>
        public static List<HostMgd.Windows.ContextMenuExtension> DefaultContextMenuExtensions { get; } = new List<HostMgd.Windows.ContextMenuExtension>();

        public static void AddDefaultContextMenuExtension(HostMgd.Windows.ContextMenuExtension extension)
        {
            DefaultContextMenuExtensions.Add(extension);
        }

        /// <summary>The host opens the help file at the topic; here the request is reported.</summary>
        public static void InvokeHelp(string helpFile, string helpTopic)
        {
            Io.Out("[help] " + helpFile + (string.IsNullOrEmpty(helpTopic) ? "" : " #" + helpTopic) + (File.Exists(helpFile) ? "" : " (file not found)"));
        }
    }

    public sealed class Document
    {
        internal Document(Database database)
        {
            Database = database;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }

        /// <summary>The drawing's file path, or its default name while it is unsaved.</summary>
        public string Name
        {
            get { return string.IsNullOrEmpty(Database.Filename) ? "Drawing" + Database.Number + ".dwg" : Database.Filename; }
        }

        public HostMgd.Windows.Window Window
        {
            get { return Application.MainWindow; }
        }

        public DocumentLock LockDocument()
        {
            return new DocumentLock();
        }

        /// <summary>Queues the text to the command line; each line ending in a newline is one command.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            if (activate) Application.DocumentManager.MdiActiveDocument = this;
            Io.Execute(command);
        }
    }

    public sealed class DocumentCollection : IEnumerable
    {
        readonly List<Document> documents = new List<Document>();
        Document active;

        /// <summary>The drawing in front; a new empty drawing is opened when none is.</summary>
        public Document MdiActiveDocument
        {
            get { return active ?? Add(null); }
            set { active = value; }
        }

        public IEnumerator GetEnumerator()
        {
            if (documents.Count == 0) Add(null);
            return documents.GetEnumerator();
        }

        /// <summary>Opens the drawing file (or a new drawing for null) and makes it active.</summary>
        public Document Add(string fileName)
        {
            Database db = new Database(fileName == null);
            if (fileName != null) db.ReadDwgFile(fileName);
            Document doc = new Document(db);
            documents.Add(doc);
            active = doc;
            return doc;
        }

        public void Close(Document doc)
        {
            documents.Remove(doc);
            if (active == doc) active = documents.Count > 0 ? documents[documents.Count - 1] : null;
        }
    }

    public sealed class DocumentLock : IDisposable
    {
        public void Dispose() { }
    }
}
