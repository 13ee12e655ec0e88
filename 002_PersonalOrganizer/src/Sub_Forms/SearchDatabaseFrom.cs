using System;
using System.Windows.Forms;
using ciDatabase;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// Collects search text for the columns of a database. The grid has one row per column in
    /// Position order: cell 0 holds the column name, cell 1 the text to search for.
    /// </summary>
    public partial class SearchDatabaseFrom : Form
    {
        public SearchDatabaseFrom(Database db)
        {
            InitializeComponent();

            // Columns are in Position order, so row i lines up with column position i.
            foreach (Column col in db.Columns)
                dgvSearchCriteria.Rows.Add(col.Name, "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Commit a value still being typed so it counts in the search.
            dgvSearchCriteria.EndEdit();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            dgvSearchCriteria.CancelEdit();
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
