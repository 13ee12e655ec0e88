using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ciDatabase;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// Chooses the column and direction to sort a database's records by. Picture and memo
    /// columns cannot be sorted and are not offered.
    /// </summary>
    public partial class SortDatabaseForm : Form
    {
        public SortDatabaseForm(Database db)
        {
            InitializeComponent();

            List<Column> sortable = new List<Column>();
            foreach (Column col in db.Columns)
            {
                if (col.ColumnType != Column.DataType.Picture && col.ColumnType != Column.DataType.Memo)
                    sortable.Add(col);
            }
            sortable.Sort(delegate(Column a, Column b) { return a.Position.CompareTo(b.Position); });

            foreach (Column col in sortable)
                cmBoxColumns.Items.Add(col);

            if (cmBoxColumns.Items.Count > 0)
                cmBoxColumns.SelectedIndex = 0;
        }

        /// <summary>
        /// The column chosen to sort by, or null when there is none.
        /// </summary>
        public Column SortByColumn
        {
            get { return (Column)cmBoxColumns.SelectedItem; }
        }

        /// <summary>
        /// True to sort ascending, false to sort descending.
        /// </summary>
        public bool SortAscending
        {
            get { return rBtnAscending.Checked; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cmBoxColumns.SelectedItem == null)
            {
                showError("There is no column that can be sorted.");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void showError(string text)
        {
            MessageBox.Show(text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
