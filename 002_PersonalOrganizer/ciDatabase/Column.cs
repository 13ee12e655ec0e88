/*
 * Holds one column's settings for a Database. Names and rule strings start empty, and both
 * positions start at -1 until Database.AddColumn gives them the next free value.
 */
using System;

namespace ciDatabase
{
    public class Column
    {
        public enum DataType { Text, Number, Float, Currency, Date, DateTime, Time, Email, HyperLink, Memo, Picture }

        public string Name { get; set; } = "";
        public DataType ColumnType { get; set; } = DataType.Text;
        public string DefaultValue { get; set; } = "";
        public string ValidationRule { get; set; } = "";
        public bool Required { get; set; }
        public bool IncludeInReport { get; set; }
        // -1 means not assigned yet
        public int Position { get; set; } = -1;
        /// <summary>
        /// Numbered separately from Position, so the print order can differ from the grid order.
        /// </summary>
        public int PrintPosition { get; set; } = -1;
        public bool SortForPrinting { get; set; }
        public int GridColumnWidth { get; set; } = 100;

        public Column()
        {
        }

        public override string ToString()
        {
            return Name;
        }

        internal Column Clone()
        {
            // Every property is a string, enum, bool or int, so the shallow copy shares nothing
            // that the original can change.
            return (Column)MemberwiseClone();
        }
    }
}
