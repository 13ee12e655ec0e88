/*
 * Imports a CSV file into a new Database of Text columns and exports a Database back to CSV text.
 * Import copies the file to a randomly named temp file, reads and deletes that copy, splits the
 * text with ParseCsv, makes one column per field of the widest record and pads shorter records
 * with empty text. Export writes each record through AppendRecord, whose quoting ParseCsv reads
 * back, so quoted fields keep commas, quotes, line breaks and outer spaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace ciDatabase
{
    public class ImportExportClass
    {
        // Builds a database of Text columns from a CSV file; the file is read from a copy in tempFolder.
        public static Database ciImportCSV(string name, string csvPath, string tempFolder, bool firstRowIsNames)
        {
            Directory.CreateDirectory(tempFolder);
            // A random name keeps the copy from clashing with other files in the folder.
            string copy = Path.Combine(tempFolder, Guid.NewGuid().ToString("N") + ".csv");
            string text;
            File.Copy(csvPath, copy, true);
            try
            {
                text = File.ReadAllText(copy);
            }
            finally
            {
                // The copy is deleted even when reading it fails.
                File.Delete(copy);
            }

            List<List<string>> records = ParseCsv(text);
            // The column count is the widest record: records of 3 and 5 fields give 5 columns.
            int count = 0;
            foreach (List<string> record in records)
                count = Math.Max(count, record.Count);

            Database db = new Database(name);
            for (int i = 0; i < count; i++)
            {
                // Used when there is no header row or the header cell is blank, giving "Column 1",
                // "Column 2" and so on.
                string columnName = "Column " + (i + 1);
                if (firstRowIsNames && records.Count > 0 && i < records[0].Count && records[0][i].Trim() != "")
                    columnName = records[0][i].Trim();
                // Table column names must be unique
                string unique = columnName;
                // Two "Name" headers become "Name" and "Name (2)".
                for (int n = 2; db.Table.Columns.Contains(unique); n++)
                    unique = columnName + " (" + n + ")";

                Column column = new Column();
                column.Name = unique;
                column.ColumnType = Column.DataType.Text;
                // Setting both positions to i makes AddColumn keep the file's column order.
                column.Position = i;
                column.PrintPosition = i;
                column.IncludeInReport = true;
                db.AddColumn(column);
            }

            for (int r = firstRowIsNames ? 1 : 0; r < records.Count; r++)
            {
                object[] values = new object[count];
                for (int i = 0; i < count; i++)
                    values[i] = i < records[r].Count ? records[r][i] : "";
                db.Table.Rows.Add(values);
            }
            return db;
        }

        // Writes the columns in position order; Picture columns export empty.
        public static void ciExportToCSV(Database database, string csvPath, bool firstRowIsNames)
        {
            StringBuilder sb = new StringBuilder();
            // After SortDatabase this list is in Position order, which fixes the field order.
            List<Column> columns = database.Columns;
            if (firstRowIsNames)
                AppendRecord(sb, columns.ConvertAll(c => c.Name));
            foreach (DataRow row in database.Table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                List<string> fields = new List<string>();
                foreach (Column c in columns)
                {
                    // The value is found by column name, not by table ordinal.
                    object value = row[c.Name];
                    if (c.ColumnType == Column.DataType.Picture || value == null || value is DBNull)
                        fields.Add("");
                    else
                        fields.Add(value.ToString());
                }
                AppendRecord(sb, fields);
            }
            File.WriteAllText(csvPath, sb.ToString());
        }

        private static void AppendRecord(StringBuilder sb, List<string> fields)
        {
            for (int i = 0; i < fields.Count; i++)
            {
                if (i > 0)
                    sb.Append(',');
                string f = fields[i] ?? "";
                // A lone empty field is quoted so the line is not read back as a blank line
                bool quote = f.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 || f.Trim() != f || (f == "" && fields.Count == 1);
                sb.Append(quote ? "\"" + f.Replace("\"", "\"\"") + "\"" : f);
            }
            // Each record ends with CRLF, including the last one.
            sb.Append("\r\n");
        }

        // Splits CSV text into records; quoted fields may hold commas, doubled quotes and line breaks.
        private static List<List<string>> ParseCsv(string text)
        {
            List<List<string>> records = new List<List<string>>();
            List<string> record = new List<string>();
            StringBuilder field = new StringBuilder();
            // quoted marks a record that held a quoted field, so a line holding only "" counts as
            // a record with one empty field.
            bool inQuotes = false, quoted = false;
            int i = 0;
            while (i < text.Length)
            {
                char ch = text[i];
                if (inQuotes)
                {
                    // Inside quotes, a doubled quote stands for one literal quote.
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"')
                    {
                        field.Append('"');
                        i++;
                    }
                    else if (ch == '"')
                        inQuotes = false;
                    else
                        field.Append(ch);
                }
                else if (ch == '"')
                {
                    // A quote outside quotes opens quoting even in mid-field; the text keeps
                    // appending to the same field.
                    inQuotes = true;
                    quoted = true;
                }
                else if (ch == ',')
                {
                    record.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    // CRLF is taken as one break; a lone CR or LF also ends a record.
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    EndRecord(records, ref record, field, quoted);
                    quoted = false;
                }
                else
                    field.Append(ch);
                i++;
            }
            // Flushes a final record that has no trailing line break; after a trailing break the
            // state is empty and EndRecord adds nothing.
            EndRecord(records, ref record, field, quoted);
            return records;
        }

        private static void EndRecord(List<List<string>> records, ref List<string> record, StringBuilder field, bool quoted)
        {
            // Blank lines are skipped
            if (record.Count > 0 || field.Length > 0 || quoted)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            // The caller's record is replaced through ref so the next line starts a fresh list.
            record = new List<string>();
            field.Clear();
        }
    }
}
