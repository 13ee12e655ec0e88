/*
 * Keeps a list of Column settings and a DataTable whose columns carry the same names. Adding,
 * removing and moving columns each end with SortDatabase, which orders the list by Position and
 * moves each table column to the matching ordinal. Table columns are always found by Column.Name,
 * so the list and the table must stay in step by name. Row sorting parses values by column type
 * and rewrites the rows in place. Save and LoadStorageIntoDatabase pass the name, columns, rows
 * and password through Storage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ciDatabase
{
    // A database: its columns (kept in Position order) and the DataTable the grid binds to.
    // Table column i, Columns[i] and Position i are the same column.
    public class Database
    {
        public string DatabaseName { get; set; }
        public string FilePath { get; set; } = "";
        /// <summary>
        /// Save encrypts the file when this is non-empty.
        /// </summary>
        public string Password { get; set; } = "";
        public List<Column> Columns { get; } = new List<Column>();
        public DataTable Table { get; }

        public Database(string name)
        {
            DatabaseName = name;
            // The table starts with no columns; AddColumn and LoadStorageIntoDatabase fill it.
            Table = new DataTable(name);
        }

        public Database(DatabaseTemplate template) : this(template.Name)
        {
            // Each template column is cloned, so editing this database leaves the template
            // unchanged; positions the template already set are kept by AddColumn.
            foreach (Column c in template.Columns)
                AddColumn(c.Clone());
        }

        public bool IsColumnOfTypes(int index, params Column.DataType[] types)
        {
            // An out-of-range index answers false rather than throwing.
            if (index < 0 || index >= Columns.Count)
                return false;
            return types.Contains(Columns[index].ColumnType);
        }

        #region Columns

        /// <summary>
        /// Precondition: every Column.Name names a Table column, because that name lookup ties each
        /// setting to its data. Example: A=2, B=0, C=1 give the list B, C, A and table ordinals B
        /// 0, C 1, A 2.
        /// </summary>
        public void SortDatabase()
        {
            List<Column> sorted = Columns.OrderBy(c => PositionKey(c.Position)).ToList();
            Columns.Clear();
            Columns.AddRange(sorted);
            for (int i = 0; i < Columns.Count; i++)
                Table.Columns[Columns[i].Name].SetOrdinal(i);
        }

        /// <summary>
        /// Renumbers Position to 0..n-1 keeping relative order, e.g. 0, 2, 5 become 0, 1, 2, with
        /// unassigned ones placed last; PrintPosition is renumbered on its own. The list itself is
        /// not reordered here.
        /// </summary>
        public void CleanUpPositionOrder()
        {
            int i = 0;
            foreach (Column c in Columns.OrderBy(c => PositionKey(c.Position)).ToList())
                c.Position = i++;
            i = 0;
            foreach (Column c in Columns.OrderBy(c => PositionKey(c.PrintPosition)).ToList())
                c.PrintPosition = i++;
        }

        public int GetNextPosition()
        {
            // Max plus one keeps any gaps: positions 0, 1, 4 give 5. With no columns the result is
            // 0.
            return Columns.Count == 0 ? 0 : Columns.Max(c => c.Position) + 1;
        }

        public int GetNextPrintPosition()
        {
            return Columns.Count == 0 ? 0 : Columns.Max(c => c.PrintPosition) + 1;
        }

        public void AddColumn(Column column)
        {
            if (column.Position < 0)
                column.Position = GetNextPosition();
            if (column.PrintPosition < 0)
                column.PrintPosition = GetNextPrintPosition();
            DataColumn dc = new DataColumn(column.Name, DataTypeOf(column));
            ApplyDefault(dc, column);
            // The table column goes in before the list entry, so a duplicate name that makes
            // DataTable throw leaves Columns unchanged.
            Table.Columns.Add(dc);
            Columns.Add(column);
            SortDatabase();
        }

        public void RemoveColumn(int position)
        {
            // Columns are chosen by Position, not list index; a position with no column does
            // nothing.
            Column column = Columns.FirstOrDefault(c => c.Position == position);
            if (column == null)
                return;
            Columns.Remove(column);
            Table.Columns.Remove(column.Name);
            // Renumbering closes the gap, then SortDatabase brings the list and the table ordinals
            // into line.
            CleanUpPositionOrder();
            SortDatabase();
        }

        public void MoveColumnUp(int position)
        {
            SwapPositions(position, position - 1);
        }

        public void MoveColumnDown(int position)
        {
            SwapPositions(position, position + 1);
        }

        private void SwapPositions(int a, int b)
        {
            // Both columns must exist, so moving the first column up, the last down, or across a
            // gap in positions changes nothing.
            Column first = Columns.FirstOrDefault(c => c.Position == a);
            Column second = Columns.FirstOrDefault(c => c.Position == b);
            if (first == null || second == null)
                return;
            first.Position = b;
            second.Position = a;
            SortDatabase();
        }

        // The column with the same Position takes the new values; its Table column follows.
        public void SaveColumnChanges(Column changed)
        {
            Column column = Columns.FirstOrDefault(c => c.Position == changed.Position);
            if (column == null)
                return;
            // Fetched by the old name before the settings are overwritten, since table columns are
            // found by name.
            DataColumn dc = Table.Columns[column.Name];
            // Every setting except Position is copied; Position is the key that found this column.
            column.Name = changed.Name;
            column.ColumnType = changed.ColumnType;
            column.DefaultValue = changed.DefaultValue ?? "";
            column.ValidationRule = changed.ValidationRule ?? "";
            column.Required = changed.Required;
            column.IncludeInReport = changed.IncludeInReport;
            column.PrintPosition = changed.PrintPosition;
            column.SortForPrinting = changed.SortForPrinting;
            column.GridColumnWidth = changed.GridColumnWidth;

            if (dc.ColumnName != column.Name)
                dc.ColumnName = column.Name;
            // Only a change to or from Picture alters the type (object versus string), so other
            // type changes keep the column and its data.
            if (dc.DataType != DataTypeOf(column))
            {
                // A DataColumn cannot change type once it holds data, so it is replaced
                int ordinal = dc.Ordinal;
                // The old column steps aside under a temporary name so the replacement can take
                // the real one.
                dc.ColumnName = column.Name + "\u0001old";
                DataColumn replacement = new DataColumn(column.Name, DataTypeOf(column));
                Table.Columns.Add(replacement);
                bool picture = column.ColumnType == Column.DataType.Picture;
                foreach (DataRow row in Table.Rows)
                {
                    // Reading a deleted row's values throws, so those rows are skipped.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    object value = row[dc];
                    // Images carry over only into a Picture column, and anything else becomes
                    // empty there; leaving Picture, images become empty and other values are
                    // copied. Example: Text "abc" changed to Picture becomes DBNull.
                    if (value is Image)
                        value = picture ? value : DBNull.Value;
                    else if (picture)
                        value = DBNull.Value;
                    row[replacement] = value;
                }
                Table.Columns.Remove(dc);
                // Add appended the replacement at the end; this puts it back at the old column's
                // ordinal.
                replacement.SetOrdinal(ordinal);
                dc = replacement;
            }
            // Runs on every saved change, so a new default or a switch to Memo or Picture takes
            // effect on the table.
            ApplyDefault(dc, column);
        }

        private static int PositionKey(int position)
        {
            // Unassigned (-1) positions go after the assigned ones
            return position < 0 ? int.MaxValue : position;
        }

        private static Type DataTypeOf(Column column)
        {
            return column.ColumnType == Column.DataType.Picture ? typeof(object) : typeof(string);
        }

        private static void ApplyDefault(DataColumn dc, Column column)
        {
            bool noDefault = column.ColumnType == Column.DataType.Picture || column.ColumnType == Column.DataType.Memo;
            if (noDefault || string.IsNullOrEmpty(column.DefaultValue))
                dc.DefaultValue = DBNull.Value;
            else
                dc.DefaultValue = column.DefaultValue;
        }

        #endregion

        #region Sorting rows

        // Reorders the rows of the same Table in place. Empty or unparseable values sort first.
        public void SortDataByColumn(int columnIndex, bool ascending)
        {
            // columnIndex indexes both Columns and ItemArray, which relies on table ordinals
            // matching list order as SortDatabase sets them.
            Column.DataType type = Columns[columnIndex].ColumnType;
            List<DataRow> rows = Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToList();
            // Values are copied out first because the rows are overwritten below.
            List<object[]> values = rows.Select(r => r.ItemArray).ToList();
            Comparison<object> compare = (a, b) => CompareValues(type, a, b);
            // OrderBy is stable, so rows whose values compare equal keep their relative order.
            List<object[]> sorted = ascending
                ? values.OrderBy(v => v[columnIndex], Comparer<object>.Create(compare)).ToList()
                : values.OrderByDescending(v => v[columnIndex], Comparer<object>.Create(compare)).ToList();
            // The DataRow objects keep their places; the sorted values are written into them one
            // by one.
            for (int i = 0; i < rows.Count; i++)
                rows[i].ItemArray = sorted[i];
        }

        private static int CompareValues(Column.DataType type, object a, object b)
        {
            // Null and DBNull become empty text, and whitespace is trimmed before any parse or
            // comparison.
            string x = a == null || a is DBNull ? "" : a.ToString().Trim();
            string y = b == null || b is DBNull ? "" : b.ToString().Trim();
            switch (type)
            {
                case Column.DataType.Number:
                case Column.DataType.Float:
                case Column.DataType.Currency:
                    // Compared as numbers: "10" sorts after "9" here, while as text "10" would
                    // come first.
                    return CompareParsed<double>(ParseNumber(x), ParseNumber(y));
                case Column.DataType.Date:
                case Column.DataType.DateTime:
                case Column.DataType.Time:
                    return CompareParsed<DateTime>(ParseDate(x), ParseDate(y));
                default:
                    // All other types, including Email, Memo and Picture, compare their text
                    // case-insensitively in the current culture.
                    return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
            }
        }

        /// <summary>
        /// An unparsed value (null) equals another unparsed one and is less than any parsed one, so
        /// empty cells come first ascending and last descending.
        /// </summary>
        private static int CompareParsed<T>(T? x, T? y) where T : struct, IComparable<T>
        {
            if (!x.HasValue)
                return y.HasValue ? -1 : 0;
            if (!y.HasValue)
                return 1;
            return x.Value.CompareTo(y.Value);
        }

        private static double? ParseNumber(string s)
        {
            double d;
            if (s == "")
                return null;
            // NumberStyles.Any accepts the current culture's currency symbol, thousands
            // separators, parentheses and exponents.
            if (double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d))
                return d;
            // Currency symbols of other cultures, e.g. "$1,234.50"
            string stripped = Regex.Replace(s, @"[^0-9.,\-]", "");
            // With every other character stripped, "$1,234.50" becomes "1,234.50", which the
            // invariant culture reads as 1234.5.
            if (double.TryParse(stripped, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                return d;
            return null;
        }

        private static DateTime? ParseDate(string s)
        {
            DateTime d;
            if (s == "")
                return null;
            // The current culture is tried first so the user's local date order wins; the
            // invariant culture is the fallback.
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d))
                return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d;
            return null;
        }

        #endregion

        #region Save and Load

        // Writes the file, encrypted when a password is set, and remembers the path.
        public void Save(string path)
        {
            // Sorting first makes the file store columns in Position order.
            SortDatabase();
            Storage.Write(path, Storage.DatabaseMagic, DatabaseName, Columns, Table, Password);
            // Reached only when Write did not throw, so a failed save leaves FilePath unchanged.
            FilePath = path;
        }

        // Throws when the file is not a database file.
        public static Storage LoadFileIntoStorage(string path)
        {
            return Storage.Read(path, Storage.DatabaseMagic);
        }

        public bool LoadStorageIntoDatabase(Storage storage)
        {
            // With an empty password an encrypted file is refused and false is returned.
            return LoadStorageIntoDatabase(storage, "");
        }

        // False for a wrong password; on success the database is replaced and keeps the password.
        public bool LoadStorageIntoDatabase(Storage storage, string password)
        {
            // Decoding happens before anything is cleared, so a wrong password leaves the current
            // database intact.
            if (!storage.Decode(password))
                return false;
            Table.Rows.Clear();
            Table.Columns.Clear();
            Columns.Clear();
            DatabaseName = storage.Name;
            Table.TableName = storage.Name;
            foreach (Column c in storage.Columns)
            {
                // Each stored column gets a DataColumn of the matching type and default, added in
                // file order.
                DataColumn dc = new DataColumn(c.Name, DataTypeOf(c));
                ApplyDefault(dc, c);
                Table.Columns.Add(dc);
                Columns.Add(c);
            }
            // Row values are positional and match the column order just added.
            foreach (object[] values in storage.Rows)
                Table.Rows.Add(values);
            // The columns are then arranged by their stored Position.
            SortDatabase();
            // The password is kept only for an encrypted file, so the next Save encrypts with it
            // again; an unencrypted file clears it.
            Password = storage.Encrypted ? password : "";
            return true;
        }

        #endregion
    }
}
