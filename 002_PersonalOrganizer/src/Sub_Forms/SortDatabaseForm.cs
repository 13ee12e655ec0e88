using System;
using System.Linq;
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

            // Every column but Picture and Memo, in Position order
            foreach (Column col in db.Columns.Where(c => c.ColumnType != Column.DataType.Picture && c.ColumnType != Column.DataType.Memo).OrderBy(c => c.Position))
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
