/*
 * Holds the program's settings and moves them to and from an XML file with one element per
 * setting. The parameterless constructor gives defaults, while the path constructor reads every
 * element and throws if one is missing or a flag isn't a boolean, so a caller needs its own
 * fallback. Save writes the same element names the reading constructor looks for, RecentFile0 to
 * RecentFile4 included.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace PersonalOrganizer
{
    /// <summary>
    /// The program's settings, kept in settings.xml beside the exe.
    /// </summary>
    public class Settings
    {
        public string SmtpServer { get; set; }
        public string EmailAddress { get; set; }
        public string EmailDisplayName { get; set; }
        public string ImportedDatabaseName { get; set; }
        public string SaveFolder { get; set; }
        public bool ShowSplashScreen { get; set; }
        public bool UseFirstRowAsColumnNames { get; set; }
        public bool LoggingOn { get; set; }
        /// <summary>
        /// Fixed at five entries, most recent first; loading and AddRecentFile only write by index,
        /// so the length never changes.
        /// </summary>
        public string[] RecentFiles = { "", "", "", "", "" };

        public Settings()
        {
            SmtpServer = "";
            EmailAddress = "";
            EmailDisplayName = "";
            ImportedDatabaseName = "Imported Database";
            SaveFolder = Application.StartupPath + "\\User Databases";
            ShowSplashScreen = true;
            UseFirstRowAsColumnNames = true;
            LoggingOn = true;
        }

        //Reads the settings file; a missing element or a file that is not XML throws
        public Settings(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            SmtpServer = read(root, "SmtpServer");
            EmailAddress = read(root, "EmailAddress");
            EmailDisplayName = read(root, "EmailDisplayName");
            ImportedDatabaseName = read(root, "ImportedDatabaseName");
            SaveFolder = read(root, "SaveFolder");
            // bool.Parse accepts True or False in any case, which matches what bool.ToString
            // writes in Save; any other text throws FormatException.
            ShowSplashScreen = bool.Parse(read(root, "ShowSplashScreen"));
            UseFirstRowAsColumnNames = bool.Parse(read(root, "UseFirstRowAsColumnNames"));
            LoggingOn = bool.Parse(read(root, "LoggingOn"));
            for (int i = 0; i < RecentFiles.Length; i++)
                RecentFiles[i] = read(root, "RecentFile" + i);
        }

        private static string read(XmlElement root, string name)
        {
            // The indexer returns the first child element with that name, or null when there is
            // none.
            XmlNode node = root[name];
            if (node == null)
                throw new FormatException("'" + name + "' is missing from the settings file.");
            return node.InnerText;
        }

        public void Save(string path)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Settings");
            doc.AppendChild(root);
            write(root, "SmtpServer", SmtpServer);
            write(root, "EmailAddress", EmailAddress);
            write(root, "EmailDisplayName", EmailDisplayName);
            write(root, "ImportedDatabaseName", ImportedDatabaseName);
            write(root, "SaveFolder", SaveFolder);
            write(root, "ShowSplashScreen", ShowSplashScreen.ToString());
            write(root, "UseFirstRowAsColumnNames", UseFirstRowAsColumnNames.ToString());
            write(root, "LoggingOn", LoggingOn.ToString());
            for (int i = 0; i < RecentFiles.Length; i++)
                write(root, "RecentFile" + i, RecentFiles[i]);
            doc.Save(path);
        }

        private static void write(XmlElement root, string name, string value)
        {
            XmlElement element = root.OwnerDocument.CreateElement(name);
            // A null property is stored as an empty element, so reading it back gives an empty
            // string rather than null.
            element.InnerText = value ?? "";
            root.AppendChild(element);
        }

        //Puts the path in the first place; an earlier entry of the same path is dropped
        public void AddRecentFile(string path)
        {
            // Example: with A,B,C,D,E and path C, last is 2, so A and B shift into slots 1 and 2
            // over C, and C goes first, giving C,A,B,D,E; a new path X gives last 4, dropping E
            // for X,A,B,C,D.
            int last = Array.IndexOf(RecentFiles, path);
            if (last < 0)
                last = RecentFiles.Length - 1;
            Array.Copy(RecentFiles, 0, RecentFiles, 1, last);
            RecentFiles[0] = path;
        }
    }
}
