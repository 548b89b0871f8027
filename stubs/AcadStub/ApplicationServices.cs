// Stand-in for the AutoCAD .NET API (Autodesk.AutoCAD.ApplicationServices): the application, its
// documents and the user profile. Only the members the plug-in and the host call.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly DocumentCollection documents = new DocumentCollection();
        private static readonly UserConfigurationManager configuration = new UserConfigurationManager();
        private static readonly Windows.StatusBar statusBar = new Windows.StatusBar();

        public static DocumentCollection DocumentManager
        {
            get { return documents; }
        }

        public static UserConfigurationManager UserConfigurationManager
        {
            get { return configuration; }
        }

        public static Windows.StatusBar StatusBar
        {
            get { return statusBar; }
        }

        /// <summary>
        /// A current release (AutoCAD 2024 is R24.3).
        /// </summary>
        public static Version Version
        {
            // This stub always returns 24.3, whatever is running; AutoCAD gives the version of the
            // release that is running.
            get { return new Version(24, 3); }
        }

        /// <summary>
        /// The text window; here everything written goes to standard output already.
        /// </summary>
        public static bool DisplayTextScreen { get; set; }

        public static DialogResult ShowModalDialog(Form formToShow)
        {
            // This stub shows the form with no owner; AutoCAD shows it modal to its main window.
            return formToShow.ShowDialog();
        }

        public static object GetSystemVariable(string name)
        {
            // This stub answers only LOCALE, always ENU, and DWGNAME, and any other name throws
            // eInvalidInput; AutoCAD returns the value of every system variable it defines.
            switch (name.ToUpperInvariant())
            {
                case "LOCALE":
                    return "ENU";
                case "DWGNAME":
                    return documents.MdiActiveDocument == null ? "Drawing1.dwg" : Path.GetFileName(documents.MdiActiveDocument.Name);
            }
            throw new Exception(ErrorStatus.InvalidInput);
        }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        internal DocumentCollectionEventArgs(Document document)
        {
            Document = document;
        }

        public Document Document { get; private set; }
    }

    public class DocumentCollection
    {
        public event DocumentCollectionEventHandler DocumentCreated;

        public Document MdiActiveDocument { get; set; }

        /// <summary>
        /// Opens a drawing as a new document, makes it the active one and raises DocumentCreated.
        /// </summary>
        public Document Open(string fileName, bool forReadOnly)
        {
            // forReadOnly is ignored and the file is read into a new database; AutoCAD opens the
            // drawing read-only when it is true.
            Database db = new Database(false, false);
            db.ReadDwgFile(fileName, FileOpenMode.OpenForReadAndAllShare, false, null);
            db.CloseInput(true);
            Document doc = new Document(db, Path.GetFullPath(fileName));
            MdiActiveDocument = doc;
            if (DocumentCreated != null)
            {
                DocumentCreated(this, new DocumentCollectionEventArgs(doc));
            }
            return doc;
        }
    }

    public class Document
    {
        private readonly Editor editor = new Editor();

        internal Document(Database database, string name)
        {
            Database = database;
            Name = name;
        }

        public Database Database { get; private set; }

        public string Name { get; private set; }

        public Editor Editor
        {
            get { return editor; }
        }
    }

    public interface IConfigurationSection : IDisposable
    {
        bool ContainsSubsection(string name);
        IConfigurationSection CreateSubsection(string name);
        IConfigurationSection OpenSubsection(string name);
        object ReadProperty(string name, object defaultValue);
        void WriteProperty(string name, object value);
    }

    /// <summary>
    /// The profile lives in an XML file, so a choice made in one run is there in the next:
    /// ACADSTUB_PROFILE names it, else Profile.xml in the user's AcadStub folder.
    /// </summary>
    public class UserConfigurationManager
    {
        public IConfigurationSection OpenCurrentProfile()
        {
            string path = Environment.GetEnvironmentVariable("ACADSTUB_PROFILE");
            if (string.IsNullOrEmpty(path))
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AcadStub", "Profile.xml");
            }
            XDocument doc = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Profile"));
            return new ConfigurationSection(doc.Root, path);
        }
    }

    internal class ConfigurationSection : IConfigurationSection
    {
        private readonly XElement element;
        private readonly string path;

        internal ConfigurationSection(XElement section, string file)
        {
            element = section;
            path = file;
        }

        private XElement Find(string tag, string name)
        {
            return element.Elements(tag).FirstOrDefault(e => (string)e.Attribute("name") == name);
        }

        private void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            element.Document.Save(path);
        }

        public bool ContainsSubsection(string name)
        {
            return Find("Section", name) != null;
        }

        public IConfigurationSection CreateSubsection(string name)
        {
            if (!ContainsSubsection(name))
            {
                element.Add(new XElement("Section", new XAttribute("name", name)));
                Save();
            }
            return OpenSubsection(name);
        }

        public IConfigurationSection OpenSubsection(string name)
        {
            return new ConfigurationSection(Find("Section", name), path);
        }

        public object ReadProperty(string name, object defaultValue)
        {
            XElement property = Find("Property", name);
            return property == null ? defaultValue : property.Value;
        }

        public void WriteProperty(string name, object value)
        {
            XElement property = Find("Property", name);
            if (property == null)
            {
                element.Add(property = new XElement("Property", new XAttribute("name", name)));
            }
            property.Value = Convert.ToString(value);
            Save();
        }

        public void Dispose()
        {
        }
    }
}
