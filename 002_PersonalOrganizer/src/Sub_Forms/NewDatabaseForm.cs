/*
 * Builds a column list for a ciDatabase.Database, either a new one or one passed in for editing,
 * and returns it through NewDatabase. The list box shows the database's columns after they are
 * renumbered and sorted, and the group box shows the properties of the selected column. Edits to
 * the detail controls raise a dirty flag, and saveColumn writes them back as a freshly built
 * Column before any action that changes the selection, order or contents of the list. OK first
 * saves pending edits, then checks the database name, the column count and each column's default
 * value and validation rule, and only then copies the name into the database and its table.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using ciDatabase;
using PersonalOrganizer.Properties;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class NewDatabaseForm : Form
    {
        /// <summary>
        /// Raised by the change handlers of the detail controls; saveColumn does its work only
        /// while this is true and clears it after a successful save.
        /// </summary>
        private bool columnChanged;
        /// <summary>
        /// Database being built or edited; every refill of the list box reads its columns from
        /// here.
        /// </summary>
        private ciDatabase.Database localDatabase;
        /// <summary>
        /// Column whose values are loaded in the detail controls; BuildColumn copies its Position,
        /// PrintPosition and SortForPrinting, and the selection handler returns to it when a save
        /// is refused.
        /// </summary>
        private Column selectedColumn;

        /// <summary>
        /// Value the text and check box handlers copy into columnChanged; the selection handler
        /// sets it to false while it loads a column into the controls.
        /// </summary>
        private bool columnChangedEventValue = true;

        /// <summary>
        /// The database name box starts empty, so OK refuses to finish until a name is typed.
        /// </summary>
        public NewDatabaseForm()
        {
            InitializeComponent();
            this.Text = "Create New Database";
            localDatabase = new Database("New Database");

            fillDataTypes();

            fillColumnList();
        }

        /// <summary>
        /// The existing database's name goes into the title and the name box, and its columns fill
        /// the list.
        /// </summary>
        public NewDatabaseForm(Database dbToEdit)
        {
            InitializeComponent();
            this.Text = "Edit " + dbToEdit.DatabaseName + " Database";
            localDatabase = dbToEdit;
            tBox_DatabaseName.Text = dbToEdit.DatabaseName;
            fillDataTypes();

            fillColumnList();
        }

        /// <summary>
        /// Read by the caller after the dialog ends; it is the same object the form worked on.
        /// </summary>
        public Database NewDatabase
        {
            get { return localDatabase; }
        }

        private void NewDatabaseForm_Load(object sender, EventArgs e)
        {
            // Setting SelectedIndex to 0 raises the selection handler, which loads the first
            // column into the detail controls.
            fillDataTypes();
            fillColumnList();

            if (lBox_Columns.Items.Count > 0)
                lBox_Columns.SelectedIndex = 0;
            else
                disableForm();
        }

        //if there are no columns in the database, we disable this form so that user cannot make any changes
        private void disableForm()
        {
            tBox_ColumnName.Enabled = false;
            cmBox_Type.Enabled = false;
            tBox_ValidationRule.Visible = false;
            lbl_ValidationRule.Visible = false;
            chBox_IncludeInReport.Visible = false;
            chBox_Required.Visible = false;
            tBox_DefaultValue.Visible = false;
            lbl_DefaultValue.Visible = false;
        }

        private void enableForm()
        {
            // Enabled and Visible are both reset because disableForm disables some controls and
            // hides others.
            foreach (Control ctrl in grbBoxColumnDetails.Controls)
            {
                ctrl.Enabled = true;
                ctrl.Visible = true;
            }

            // After every control is shown, those that do not apply to the chosen type are hidden
            // again. Date, time and hyperlink types have no validation rule. Memo and Picture also
            // have no default value, required flag or report flag.
            switch (cmBox_Type.Text)
            {
                case "Currency":
                case "Float":
                case "Number":
                case "Text":    
                    break;

                case "Date":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    break;

                case "DateTime":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    break;

                case "HyperLink":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    break;

                case "Time":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    break;

                case "Memo":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    chBox_IncludeInReport.Visible = false;
                    chBox_Required.Visible = false;
                    tBox_DefaultValue.Visible = false;
                    lbl_DefaultValue.Visible = false;
                    break;

                case "Picture":
                    tBox_ValidationRule.Visible = false;
                    lbl_ValidationRule.Visible = false;
                    chBox_IncludeInReport.Visible = false;
                    chBox_Required.Visible = false;
                    tBox_DefaultValue.Visible = false;
                    lbl_DefaultValue.Visible = false;
                    break;
            }
        }

        private void fillColumnList()
        {
            // Column objects are added as list items, so SelectedItem casts straight back to
            // Column.
            lBox_Columns.Items.Clear();
            // The move and remove handlers treat a list index and a column's Position as the same
            // number, which relies on the renumbering and sorting done here before listing.
            localDatabase.CleanUpPositionOrder();
            localDatabase.SortDatabase();

            foreach (Column col in localDatabase.Columns)
            {
                lBox_Columns.Items.Add(col);
            }
        }

        private void fillDataTypes()
        {
            cmBox_Type.Items.Clear();
            // Items are the enum values themselves, so SelectedItem casts back to Column.DataType
            // and the Text matched in enableForm is the value's name.
            Array dataTypes = Enum.GetValues(typeof(Column.DataType));

            foreach (Column.DataType type in dataTypes)
            {
                cmBox_Type.Items.Add(type);
            }

            // Selecting the first type raises the type handler, which also runs enableForm.
            cmBox_Type.SelectedIndex = 0;
        }

        private void lBox_Columns_SelectedIndexChanged(object sender, EventArgs e)
        {
            //first save any work on the current column, then select the new column
            turnOffColumnChangeEvents();
            // Pending edits must be written back before the selection moves, because the detail
            // controls are about to be overwritten with the newly selected column's values. When
            // they are refused, the selection goes back to the edited column.
            if (!saveColumn())
            {
                // The handler is detached while the selection is reset, because re-entering it
                // would call saveColumn again and show the same error a second time.
                lBox_Columns.SelectedIndexChanged -= lBox_Columns_SelectedIndexChanged;
                lBox_Columns.SelectedItem = selectedColumn;
                lBox_Columns.SelectedIndexChanged += lBox_Columns_SelectedIndexChanged;
                turnOnColumnChangeEvents();
                return;
            }

            // A null SelectedItem casts to null, which the check below catches.
            selectedColumn = ((Column)lBox_Columns.SelectedItem);
            // An empty selection, as while the list is refilled, has no column to show
            if (selectedColumn == null)
            {
                turnOnColumnChangeEvents();
                return;
            }

            // The type is set before the other values so the type handler's enableForm shows the
            // controls that apply before they are filled.
            cmBox_Type.SelectedItem = selectedColumn.ColumnType;
            tBox_ColumnName.Text = selectedColumn.Name;
            tBox_ValidationRule.Text = selectedColumn.ValidationRule;
            tBox_DefaultValue.Text = selectedColumn.DefaultValue;
            cmBox_Type.SelectedItem = selectedColumn.ColumnType;
            chBox_Required.Checked = selectedColumn.Required;
            chBox_IncludeInReport.Checked = selectedColumn.IncludeInReport;

            // The arrow buttons are set for the new index, e.g. index 0 disables Up.
            refreshNavButtons();
            turnOnColumnChangeEvents();
        }

        private void cmBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a change is refused below, setting SelectedItem back re-enters this handler
            // with the column's own type, which passes every check.
            Column.DataType newType = (Column.DataType)cmBox_Type.SelectedItem;

            if (selectedColumn != null)
            {
                // Type changes are only restricted once the table holds rows. Memo and Picture
                // columns cannot become another type, and no other column can become Memo or Picture.
                // When refused, the combo box is set back to the current type.
                if (localDatabase.Table.Rows.Count > 0)
                {
                    if (selectedColumn.ColumnType != newType)
                    {
                        if ((selectedColumn.ColumnType == Column.DataType.Memo || selectedColumn.ColumnType == Column.DataType.Picture))
                        {
                            MessageBox.Show("You cannot change a picture or memo column to a different type.");
                            cmBox_Type.SelectedItem = selectedColumn.ColumnType;
                        }
                        else if (newType == Column.DataType.Picture || newType == Column.DataType.Memo)
                        {
                            MessageBox.Show("You can only create memo and picture columns in a new database");
                            cmBox_Type.SelectedItem = selectedColumn.ColumnType;
                        }
                    }
                }
            }

            // The form is refreshed even after a refused change, so the visible controls always
            // match the type now shown.
            columnChanged = true;
            enableForm();
        }

        private void btn_ChangeReportOrder_Click(object sender, EventArgs e)
        {
            // The dialog works on the same database, and the list is rebuilt afterwards so it
            // reflects the database's current order.
            ChangePrintOrderForm printForm = new ChangePrintOrderForm(localDatabase);
            printForm.ShowDialog();
            fillColumnList();
        }

        private void btn_MoveColumnUp_Click(object sender, EventArgs e)
        {
            // Saving first makes Position reflect any pending edit; selectedColumn is null when
            // nothing is selected.
            if (!saveColumn() || selectedColumn == null)
                return;
            int moveColumnNum = selectedColumn.Position;

            // Example: a column at Position 2 is moved with MoveColumnUp(2), the list is refilled
            // and index 1 is selected; Position 0 is already first and nothing happens.
            if(moveColumnNum > 0)
            {
                localDatabase.MoveColumnUp(moveColumnNum);
                fillColumnList();
                lBox_Columns.SelectedIndex = moveColumnNum - 1;
                refreshNavButtons();
            }
        }

        private void btn_MoveColumnDown_Click(object sender, EventArgs e)
        {
            if (!saveColumn() || selectedColumn == null)
                return;
            int moveColumnNum = selectedColumn.Position;

            // Example: with 4 columns the last one has Position 3, which is not below 3, so it
            // stays put.
            if (moveColumnNum < lBox_Columns.Items.Count - 1)
            {
                localDatabase.MoveColumnDown(moveColumnNum);
                fillColumnList();
                lBox_Columns.SelectedIndex = moveColumnNum + 1;
                refreshNavButtons();
            }
        }

        private void btn_AddColumn_Click(object sender, EventArgs e)
        {
            // Pending edits are saved before the list is rebuilt, or they would be lost with the
            // old selection.
            if (!saveColumn())
                return;
            Column newColumn = new Column();
            bool columnNameTaken = true;
            string desiredName = "New Column";
            int appendValue = 0;
            string testName = desiredName;

            //come up with a name that isn't already taken
            do
            {
                columnNameTaken = false;

                foreach (Column col in localDatabase.Columns)
                {
                    if (testName == col.Name)
                    {
                        columnNameTaken = true;
                        break;
                    }
                }

                if (columnNameTaken)
                {
                    appendValue++;
                    testName = desiredName + " " + appendValue;
                }

            } while (columnNameTaken);

            newColumn.Name = testName;
            newColumn.ColumnType = Column.DataType.Text;
            // Position and print position come from the database so the new column sorts to the
            // end, which is why the last list index is selected below.
            newColumn.Position = localDatabase.GetNextPosition();
            newColumn.PrintPosition = localDatabase.GetNextPrintPosition();

            localDatabase.AddColumn(newColumn);
            fillColumnList();
            lBox_Columns.SelectedIndex = lBox_Columns.Items.Count - 1;
            // The button may have been disabled when the list last became empty.
            btn_RemoveColumn.Enabled = true;
            // Restores the detail controls that disableForm hid when the database had no columns.
            enableForm();
            tBox_ColumnName.Focus();
            tBox_ColumnName.SelectAll();
        }

        private void btn_RemoveColumn_Click(object sender, EventArgs e)
        {
            if (!saveColumn())
                return;
            if (lBox_Columns.Items.Count > 0 && lBox_Columns.SelectedIndex >= 0)
            {
                if (MessageBox.Show("Are you sure you want to delete this column?", "Warning",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    int oldSelectedColumn = lBox_Columns.SelectedIndex;
                    // The list index is passed as the column's index, relying on the order
                    // fillColumnList keeps.
                    localDatabase.RemoveColumn(oldSelectedColumn);
                    fillColumnList();
                    // Example: removing index 2 of 3 leaves 2 items, so index 1 is selected;
                    // removing the only column leaves 0 items and sets the index to -1, after
                    // which the form is disabled below.
                    if (oldSelectedColumn < lBox_Columns.Items.Count)
                        lBox_Columns.SelectedIndex = oldSelectedColumn;
                    else if (oldSelectedColumn - 1 < lBox_Columns.Items.Count)
                        lBox_Columns.SelectedIndex = oldSelectedColumn - 1;
                }
            }

            if(lBox_Columns.Items.Count == 0)
            {
                btn_RemoveColumn.Enabled = false;
                disableForm();
            }
        }

        private Column BuildColumn()
        {
            // A fresh Column is filled from the controls rather than changing selectedColumn, so
            // nothing reaches the database until saveColumn passes its checks.
            Column updatedColumn = new Column();

            updatedColumn.ColumnType = (Column.DataType)cmBox_Type.SelectedItem;
            updatedColumn.DefaultValue = tBox_DefaultValue.Text; 
            updatedColumn.IncludeInReport = chBox_IncludeInReport.Checked;
            // The name is trimmed, matching the blank and duplicate checks in saveColumn.
            updatedColumn.Name = tBox_ColumnName.Text.Trim();

            // A Position of -1 counts as unassigned and takes the database's next position.
            if (selectedColumn.Position == -1)
                updatedColumn.Position = localDatabase.GetNextPosition();
            else
                updatedColumn.Position = selectedColumn.Position;

            if (selectedColumn.PrintPosition == -1)
                updatedColumn.PrintPosition = localDatabase.GetNextPrintPosition();
            else
                updatedColumn.PrintPosition = selectedColumn.PrintPosition;

            updatedColumn.Required = chBox_Required.Checked;
            // SortForPrinting has no control on this form, so the edited column's value is kept.
            updatedColumn.SortForPrinting = selectedColumn.SortForPrinting;
            updatedColumn.ValidationRule = tBox_ValidationRule.Text;

            return updatedColumn;
        }

        private bool saveColumn()
        {
            // This does nothing unless the user has edited the selected column. On a blank or
            // duplicate name it shows an error and returns false without saving, and the edits
            // stay in the controls.
            if (lBox_Columns.Items.Count > 0 && selectedColumn != null && columnChanged)
            {
                if (tBox_ColumnName.Text.Trim() == "")
                {
                    showError("Column must be given a name.");
                    tBox_ColumnName.Focus();
                    return false;
                }

                // Names are compared trimmed and ignoring case, and a match counts only when its
                // Position differs, so the column may keep its own name; e.g. " notes " clashes
                // with another column named "Notes".
                foreach (Column col in lBox_Columns.Items)
                {
                    if (col.Name.ToLower() == tBox_ColumnName.Text.Trim().ToLower())
                    {
                        if (col.Position != selectedColumn.Position)
                        {
                            showError("A column with that name already exists.");
                            tBox_ColumnName.Focus();
                            return false;
                        }
                    }
                }

                // Refilling the list clears the selection, which re-enters the selection handler
                // and this method; the item count check makes that nested call do nothing even
                // though columnChanged is still true then.
                localDatabase.SaveColumnChanges(BuildColumn());
                int selectedIndex = lBox_Columns.SelectedIndex;
                fillColumnList();
                columnChanged = false;
                // Restoring the index raises the selection handler again, which reloads the saved
                // column and sets selectedColumn.
                lBox_Columns.SelectedIndex = selectedIndex;
            }
            return true;
        }

        private void refreshNavButtons()
        {
            // With a single column, index 0 is both first and last, so both arrow buttons are
            // disabled.
            if (lBox_Columns.SelectedIndex == 0)
                btn_MoveColumnUp.Enabled = false;
            else
                btn_MoveColumnUp.Enabled = true;

            if (lBox_Columns.SelectedIndex == lBox_Columns.Items.Count - 1)
                btn_MoveColumnDown.Enabled = false;
            else
                btn_MoveColumnDown.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in this order: pending column edits, database name, column count, then
            // each column's default value and validation rule, stopping at the first failure.
            if (!saveColumn())
                return;

            if (tBox_DatabaseName.Text.Trim() == "")
            {
                showError("Database must be given a name.");
                tBox_DatabaseName.Focus();
                return;
            }

            if (lBox_Columns.Items.Count == 0)
            {
                showError("Database must contain at least 1 column.");
                return;
            }

            foreach (Column col in localDatabase.Columns)
            {
                // Empty default values and validation rules are not checked.
                if (col.DefaultValue != "" && !defaultValueIsValid(col.ColumnType, col.DefaultValue))
                {
                    showError("The default value for column '" + col.Name + "' is not valid.");
                    return;
                }

                if (col.ValidationRule != "" && !validationRuleIsValid(col.ColumnType, col.ValidationRule))
                {
                    showError("The validation rule for column '" + col.Name + "' is not valid.");
                    return;
                }
            }

            localDatabase.DatabaseName = tBox_DatabaseName.Text.Trim();
            // The table name is kept equal to the trimmed database name.
            localDatabase.Table.TableName = localDatabase.DatabaseName;

            // Setting DialogResult closes the form when it is shown as a dialog.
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

        private bool defaultValueIsValid(Column.DataType columnType, string defaultValue)
        {
            // Parse results are discarded; only whether each parse succeeds matters.
            float testFloat = 0;
            int testInt = 0;
            DateTime testDateTime = DateTime.Now;

            switch (columnType)
            {
                case Column.DataType.Currency:

                    // Currency and Float accept anything float.TryParse reads in the current
                    // culture, while Number needs a whole number, so "12.5" passes Float but fails
                    // Number.
                    if (!float.TryParse(defaultValue, out testFloat))
                        return false;
                    break;
                case Column.DataType.Date:

                    // Date, DateTime and Time all use DateTime.TryParse, so a value such as
                    // "14:30" passes for any of them.
                    if (!DateTime.TryParse(defaultValue, out testDateTime))
                        return false;
                    break;
                case Column.DataType.DateTime:

                    if(!DateTime.TryParse(defaultValue, out testDateTime))
                        return false;
                    break;
                case Column.DataType.Float:

                    if(!float.TryParse(defaultValue, out testFloat))
                        return false;
                    break;
                case Column.DataType.HyperLink:

                    // HyperLink and Email values must match regular expressions taken from
                    // ciDatabase.
                    if(!Regex.IsMatch(defaultValue, ciDatabase.RegularExpresssions.UrlRegEx))
                        return false;
                    break;
                case Column.DataType.Memo:
                    break;
                case Column.DataType.Number:

                    if(!int.TryParse(defaultValue, out testInt))
                        return false;
                    break;
                case Column.DataType.Picture:
                    break;
                case Column.DataType.Email:

                    if (!Regex.IsMatch(defaultValue, ciDatabase.RegularExpresssions.EmailRegEx))
                        return false;
                    break;
                case Column.DataType.Time:

                    if(!DateTime.TryParse(defaultValue, out testDateTime))
                        return false;
                    break;
            }

            // Types without a case here, such as Text, Memo and Picture, accept any default value.
            return true;
        }

        private bool validationRuleIsValid(Column.DataType columnType, string validationRule)
        {
            try
            {
                // For Text columns the rule is a regular expression, which RegExIsValid checks.
                if (columnType == Column.DataType.Text)
                    return RegularExpresssions.RegExIsValid(validationRule);
                else
                {
                    // Example: "x > 0 and x < 10" becomes "-1.1 > 0 && -1.1 < 10"; the rule is
                    // accepted when evaluation returns without throwing, and whatever boolean it
                    // yields is ignored.
                    string test = validationRule.ToUpper().Replace("X", "-1.1").Replace("AND", "&&").Replace("OR", "||");
                    Evaluator.EvalToBoolean(test);
                    return true;
                }
            }
            catch (Exception) { return false; }
        }

        private void turnOffColumnChangeEvents()
        {
            // Used by the selection handler around loading a column, so that loading is not
            // counted as an edit.
            this.columnChangedEventValue = false;
        }

        private void turnOnColumnChangeEvents()
        {
            this.columnChangedEventValue = true;
        }

        private void tBox_ColumnProperty_TextChanged(object sender, EventArgs e)
        {
            // Shared by the name, default value and validation rule boxes; it copies the flag
            // rather than setting true, so text changes made while a column is loaded set
            // columnChanged to false.
            columnChanged = columnChangedEventValue;
        }

        private void chBox_ColumnProperty_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by both check boxes, with the same copying rule as the text handler.
            columnChanged = columnChangedEventValue;
        }

        private void numUpDown_PrintWidth_ValueChanged(object sender, EventArgs e)
        {
            columnChanged = columnChangedEventValue;
        }
    }
}
