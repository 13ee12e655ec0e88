using System;
using System.Linq;
using System.Windows.Forms;
using ciDatabase;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// Changes the order the columns of a database are printed in. OK writes each column's
    /// place in the list to its PrintPosition; Cancel leaves the columns unchanged.
    /// </summary>
    public partial class ChangePrintOrderForm : Form
    {
        public ChangePrintOrderForm(Database db)
        {
            InitializeComponent();

            // OrderBy is stable: columns with the same PrintPosition keep the database's order.
            foreach (Column col in db.Columns.OrderBy(c => c.PrintPosition))
                lBoxColumns.Items.Add(col);
            if (lBoxColumns.Items.Count > 0)
                lBoxColumns.SelectedIndex = 0;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            int index = lBoxColumns.SelectedIndex;
            if (index <= 0)
                return;
            swapItems(index, index - 1);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            int index = lBoxColumns.SelectedIndex;
            if (index < 0 || index >= lBoxColumns.Items.Count - 1)
                return;
            swapItems(index, index + 1);
        }

        // Moves the item at 'from' to 'to' and keeps it selected.
        private void swapItems(int from, int to)
        {
            object item = lBoxColumns.Items[from];
            lBoxColumns.Items.RemoveAt(from);
            lBoxColumns.Items.Insert(to, item);
            lBoxColumns.SelectedIndex = to;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < lBoxColumns.Items.Count; i++)
                ((Column)lBoxColumns.Items[i]).PrintPosition = i;

            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
