using System;
using System.Windows.Forms;

namespace PersonalOrganizer
{
    /// <summary>
    /// The record grid of DatabaseForm. Mono's grid adds an item to its bound list as soon as the
    /// new-record row is entered, and can then neither commit nor cancel it; this grid adds none
    /// and only keeps the new-record row current, raising CurrentCellChanged again once it is
    /// also selected. DatabaseForm adds the record when typing begins.
    /// </summary>
    public class RecordGridView : DataGridView
    {
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            CurrentCell = e.Row.Cells[CurrentCellAddress.X];
            OnCurrentCellChanged(EventArgs.Empty);
        }

        //Escape cancels an edit on Mono without raising CellEndEdit and without taking the focus
        //back from the removed editing control, so later typing is lost; both are done here
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool cancelling = e.KeyCode == Keys.Escape && IsCurrentCellInEditMode;
            bool handled = base.ProcessDataGridViewKey(e);
            if (cancelling)
            {
                Focus();
                OnCellEndEdit(new DataGridViewCellEventArgs(CurrentCellAddress.X, CurrentCellAddress.Y));
            }
            return handled;
        }
    }
}
