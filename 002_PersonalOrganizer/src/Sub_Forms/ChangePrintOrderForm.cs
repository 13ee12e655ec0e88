using System;
using System.Collections.Generic;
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

            List<Column> columns = new List<Column>();
            foreach (Column col in db.Columns)
                columns.Add(col);

            // Stable sort by PrintPosition; ties keep the database's column order.
            List<Column> original = new List<Column>(columns);
            columns.Sort(delegate(Column a, Column b)
            {
                int result = a.PrintPosition.CompareTo(b.PrintPosition);
                if (result == 0)
                    result = original.IndexOf(a).CompareTo(original.IndexOf(b));
                return result;
            });

            foreach (Column col in columns)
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
