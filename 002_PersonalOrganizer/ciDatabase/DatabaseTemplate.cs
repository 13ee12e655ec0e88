/*
 * Holds a database's name and column settings without rows; the columns are cloned from a Database
 * or read from and written to a template file through Storage.
 */
using System.Collections.Generic;

namespace ciDatabase
{
    // The name and columns of a database without its rows, saved as a .cdt file.
    public class DatabaseTemplate
    {
        internal string Name = "";
        internal List<Column> Columns = new List<Column>();

        public DatabaseTemplate()
        {
        }

        public DatabaseTemplate(Database database)
        {
            Name = database.DatabaseName;
            foreach (Column c in database.Columns)
                Columns.Add(c.Clone());
        }

        public void Load(string path)
        {
            Storage storage = Storage.Read(path, Storage.TemplateMagic);
            Name = storage.Name;
            // Read throws for a file whose magic is not the template one.
            Columns = storage.Columns;
        }

        public void Save(string path)
        {
            // No table means zero rows, and an empty password writes the file unencrypted.
            Storage.Write(path, Storage.TemplateMagic, Name, Columns, null, "");
        }
    }
}
