using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using ciDatabase;
using System.Drawing;
using System.Collections;
using System.Text.RegularExpressions;


namespace PersonalOrganizer
{
    public partial class DatabaseForm : Form
    {
        Bitmap noPictureIcon;
        Bitmap pictureIcon;
        Bitmap noMemoIcon;
        Bitmap memoIcon;

        /// <summary>
        /// This is true while the grid's cell-change, cell-leave and row-deleted handlers are
        /// attached.
        /// </summary>
        bool gridEventsOn;

        Database myDb;

        //List of marked rows for highlighting in the datagrid
        ArrayList markedRows;

        //Cell colors
        Color cellErrorColor = Color.LightPink;
        Color cellSelectedColor = Color.LightCyan;
        Color markedRowColor = Color.LightGreen;
        Color cellDefault = Color.White;

        //Saving and Sorting
        bool sortAscending = true;
        /// <summary>
        /// A value of -1 means no column has been sorted from a header click yet.
        /// </summary>
        int sortCol = -1;

        bool changesSaved = true;

        /// <summary>
        /// The record that typing in the new-record row added, until a value is committed to it,
        /// and whether the changes were saved before it was added.
        /// </summary>
        DataRow newRecord;
        bool savedBeforeNewRecord;

        /// <summary>
        /// This is true after a full-grid validation, and stays true until RevalidateGrid clears
        /// it.
        /// </summary>
        bool gridValidated;

        public Database ActiveDatabase { get { return myDb; } }
        public string DatabaseName { get { return myDb.DatabaseName; } }

        //Constructor is call when openinig a database in the main application
        public DatabaseForm(Database database)
        {
            InitializeComponent();
            markedRows = new ArrayList();
            myDb = database;
            // Each icon is loaded from the images folder under the startup path when the form is
            // constructed. A missing file makes the Bitmap constructor throw, and the form is not
            // created. The paths use forward slashes, which GDI+ on Mono needs as well.
            noPictureIcon = new Bitmap(Application.StartupPath + "/images/no_image_icon.bmp");
            pictureIcon = new Bitmap(Application.StartupPath + "/images/sm_image_icon.bmp");
            memoIcon = new Bitmap(Application.StartupPath + "/images/sm_memo_icon.bmp");
            noMemoIcon = new Bitmap(Application.StartupPath + "/images/no_memo_icon.bmp");
        }

        private void DatabaseForm_Load(object sender, EventArgs e)
        {
            SetupDatabaseForm();
            updateNavigationButtons();
            updateRecordInfoLabel();
        }

        #region Events======================================================================
        private void DatabaseForm_Activated(object sender, EventArgs e)
        {
            // The first activation validates every cell. Later activations skip this until
            // RevalidateGrid clears the flag.
            validateGrid();
        }

        private void DatabaseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Update the toolbar on the main application
            ((MainForm)MdiParent).UpdateToolBar();
        }

        //Called when the cell selection changes.  Defines what will happen when a different cell is selected
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            //If we have more than one cell selected, we do not need to do anthing because pictures and memos areonly 1 cell
            if (dataGridView1.SelectedCells.Count == 1 && dataGridView1.CurrentCell != dataGridView1.SelectedCells[0])
                return;

            try
            {
                // Exceptions in this handler go to the main form's log rather than reaching the
                // grid.
                DataGridViewCell myCell = dataGridView1.CurrentCell;

                //If there is no cell defined, there is nothing to update
                if (myCell == null)
                    return;

                //We need to know if the column is a picture or a memo field.
                //If so, update the appropriate controls.
                if (myDb.IsColumnOfTypes(myCell.ColumnIndex, Column.DataType.Picture))
                {
                    pictureControl1.CellCoordinates = dataGridView1.CurrentCellAddress;
                    pictureControl1.HeaderText = dataGridView1.Columns[myCell.ColumnIndex].HeaderText;
                }
                else if (myDb.IsColumnOfTypes(myCell.ColumnIndex, Column.DataType.Memo))
                {
                    memoControl1.CellCoordinates = dataGridView1.CurrentCellAddress;
                    memoControl1.HeaderText = dataGridView1.Columns[myCell.ColumnIndex].HeaderText;
                }

                //If the picture control is enabled and the columns do not match, select the row corisponding to the column
                if (pictureControl1.Enabled)                         
                    if (pictureControl1.CellCoordinates.X != dataGridView1.CurrentCellAddress.X)
                        pictureControl1.CellCoordinates = new Point(pictureControl1.CellCoordinates.X, myCell.RowIndex);

                //Same with the memo control as above with the picture control
                if (memoControl1.Enabled)
                    if (memoControl1.CellCoordinates != dataGridView1.CurrentCellAddress)
                        memoControl1.CellCoordinates = new Point(memoControl1.CellCoordinates.X, myCell.RowIndex);

                updateNavigationButtons();
                updateRecordInfoLabel();
                dataGridView1.Refresh();
            }
            catch (Exception ex)
            {
                ((MainForm)MdiParent).WriteToLog(ex);
            }
        }

        //Called when the grid cell is formated.  Assigns images to image and memo columns
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                DataTable myTable = (DataTable)dataGridView1.DataSource;

                //Do not continue if grid columns does not match my Database columns
                if (myTable.Columns.Count != dataGridView1.ColumnCount)
                {
                    return;
                }

                //Is the current row new. Calling the newRecord function in MyRecordset might call this function.  
                //RowState will be deatached if the row is being added.
                bool newRow = false;
                // The bound table is also read while a row is being added, and such a row is still
                // Detached. It is treated as empty, so it shows the "no memo" or "no picture" icon
                // and its values are not read.
                if (myTable.Rows.Count > e.RowIndex && myTable.Rows[e.RowIndex].RowState == DataRowState.Detached)
                    newRow = true;

                //Is the column a memo field and is the field not empty?
                //Assign the appropriate image in that cell
                //Same for the picture fields
                if (myDb.Columns[e.ColumnIndex].ColumnType == Column.DataType.Memo)
                {
                    // The tests are ordered so the row lookup runs only when the index is inside
                    // the table. The grid's new-record row has an index equal to Rows.Count.
                    if (newRow || myTable.Rows.Count == 0 || e.RowIndex >= myTable.Rows.Count || myTable.Rows[e.RowIndex][e.ColumnIndex] == null || myTable.Rows[e.RowIndex][e.ColumnIndex].ToString().Trim() == "")
                        e.Value = noMemoIcon;
                    else
                        e.Value = memoIcon;
                }
                else if (myDb.Columns[e.ColumnIndex].ColumnType == Column.DataType.Picture)
                {
                    if (newRow || myTable.Rows.Count == 0 || e.RowIndex >= myTable.Rows.Count)
                        e.Value = noPictureIcon;
                    else if (myTable.Rows[e.RowIndex][e.ColumnIndex] is Bitmap)
                        e.Value = pictureIcon;
                    else
                        e.Value = noPictureIcon;
                }

                //Highlite selected cells.
                Point cellCoord = new Point(e.ColumnIndex, e.RowIndex);
                // The cell shown in the picture or memo panel gets the selected color.
                if ((pictureControl1.Enabled && cellCoord == pictureControl1.CellCoordinates) ||
                    (memoControl1.Enabled && cellCoord == memoControl1.CellCoordinates))
                {
                    e.CellStyle.BackColor = cellSelectedColor;
                }
                else //Backround is white when not selected
                {
                    e.CellStyle.BackColor = cellDefault;
                }

                //Highlight the backround for any marked rows.
                if (markedRows.Contains(e.RowIndex))
                {
                    e.CellStyle.BackColor = markedRowColor;
                }
            }
            catch (Exception ex)
            {
                ((MainForm)MdiParent).WriteToLog(ex);
            }
        }

        //When the column header is clicked, sort the table by the column and validate the grid
        private void dataGridView1_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //if the columns is not some form of text, sort option is not avilable
            Column.DataType fieldType = myDb.Columns[e.ColumnIndex].ColumnType;
            // Picture and memo columns cannot be sorted, so clicks on their headers are ignored.
            if (fieldType != Column.DataType.Picture &&  fieldType != Column.DataType.Memo)

            {
                // A click on a new column sorts it ascending. Repeated clicks on the same column
                // alternate between ascending and descending.
                if (sortCol != e.ColumnIndex)
                {
                    sortCol = e.ColumnIndex;
                    sortAscending = true;
                }
                else
                {
                    sortAscending = !sortAscending;
                }

                SortData(sortCol, sortAscending);
            }
        }

        //Typing into the new-record row adds the record to the table first, as commitValue does
        //for a picture or memo, and the edit begins again in the record's own row (see RecordGridView)
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView1.Rows[e.RowIndex].IsNewRow)
            {
                savedBeforeNewRecord = changesSaved;
                commitValue(e.ColumnIndex, e.RowIndex, DBNull.Value);
                newRecord = ((DataTable)dataGridView1.DataSource).Rows[e.RowIndex];
                e.Cancel = true;
                dataGridView1.BeginEdit(true);
            }
        }

        //An edit that ends with nothing committed to the record the new-record row added was
        //cancelled: the record goes again, as the grid's own new row does, and needs no saving
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataRow record = newRecord;
            newRecord = null;
            if (record != null)
            {
                record.Delete();
                changesSaved = savedBeforeNewRecord;
            }
        }

        //Validate the edited value when the cell is left
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.EditingControl != null)
            {
                if (e.ColumnIndex < dataGridView1.ColumnCount && e.RowIndex < dataGridView1.RowCount)
                {
                    // The editing control's text is validated when the cell is left, but only when
                    // the indexes are inside the grid.
                    validateCell(e.ColumnIndex, e.RowIndex, dataGridView1.EditingControl.Text);
                }
            }
        }

        //When row is deleted, update the picture and memo controls
        void Row_Deleted(object sender, DataRowChangeEventArgs e)
        {
            // After a row is deleted, the grid is repainted, the side controls reload from their
            // coordinates, and the record label and buttons are updated. Mono's grid moves its
            // current cell before the row is gone, so the side controls follow it again first.
            // The deletion is a change not yet saved.
            dataGridView1.Refresh();
            dataGridView1_CurrentCellChanged(dataGridView1, EventArgs.Empty);
            refreshCustomControls();
            updateRecordNavigation();
            changesSaved = false;
        }
        #endregion

        //Removes datagrid events to improve app performance for major datachanges, 
        //such as deleting and just sorting.  Resume when the job is done
        public void SuspendDataGridEvents()
        {
            // The flag stops a handler from being detached or attached twice. It starts false, so
            // the first Resume attaches the handlers and a second Resume adds nothing.
            if (gridEventsOn == true)
            {
                dataGridView1.CurrentCellChanged -= new EventHandler(dataGridView1_CurrentCellChanged);
                dataGridView1.CellLeave -= new DataGridViewCellEventHandler(dataGridView1_CellLeave);
                ((DataTable)dataGridView1.DataSource).RowDeleted -= new DataRowChangeEventHandler(Row_Deleted);
                gridEventsOn = false;
            }
        }

        public void ResumeDataGridEvents()
        {
            if (gridEventsOn == false)
            {
                dataGridView1.CurrentCellChanged += new EventHandler(dataGridView1_CurrentCellChanged);
                dataGridView1.CellLeave += new DataGridViewCellEventHandler(dataGridView1_CellLeave);
                ((DataTable)dataGridView1.DataSource).RowDeleted += new DataRowChangeEventHandler(Row_Deleted);
                gridEventsOn = true;
            }
        }

        /***************Events from the Image and Memo Controls  ****************/
        #region PictureControl Events==========================================================
        //Load the image when the coordinates change
        private void pictureControl1_OnCellCoordinatesChange(object sender, CellCoordinatesChagedEventArgs e)
        {
            pictureControl1.Clear();
            DataTable myTable = (DataTable)dataGridView1.DataSource;

            //Just incase table is empty
            if (e.NewCellCoordinates.Y < myTable.Rows.Count)
            {
                //For new rows do not populate the picture control
                if (myTable.Rows[e.NewCellCoordinates.Y].RowState != DataRowState.Detached)
                {
                    //Get the picture from the Database in a generic object
                    object myImage = myTable.Rows[e.NewCellCoordinates.Y][e.NewCellCoordinates.X];

                    //Load the picture
                    if (myImage != null && myImage.GetType() != System.DBNull.Value.GetType())
                    {
                        pictureControl1.LoadImage((Image)myImage);
                    }
                }
            }
        }
        #endregion

        #region Memo Control Events=============================================================

        private void memoControl1_OnCellCoordinatesChange(object sender, CellCoordinatesChagedEventArgs e)
        {            
            memoControl1.Clear();
            DataTable myTable = (DataTable)dataGridView1.DataSource;

            // A row index past the table leaves the memo cleared.
            if (e.NewCellCoordinates.Y < myTable.Rows.Count)
            {
                memoControl1.Text = myTable.Rows[e.NewCellCoordinates.Y][e.NewCellCoordinates.X].ToString();
            }
            return;
        }

        #endregion

        #region Custom Control Change Events=================================================
        //This commited the value chaged in the Picture Control
        private void pictureControl1_OnPictureChange(object sender, PictureChangedEventArgs e)
        {
            // A picture change is written to the cell the picture control points at. That may add
            // a row and marks the form unsaved.
            commitValue(pictureControl1.CellCoordinates.X, pictureControl1.CellCoordinates.Y, e.NewImage);
        }

        //This commited the value chaged in the Memo Control
        private void memoControl1_OnMemoChange(object sender, MemoChangedEventArgs e)
        {
            // A memo change is committed the same way, using the memo control's own coordinates.
            commitValue(memoControl1.CellCoordinates.X, memoControl1.CellCoordinates.Y, memoControl1.Text);
        }
        #endregion
        //Called to update the custom controls
        private void refreshCustomControls()
        {
            //use the current cell coordinates to refresh the custome controls, by just calling the CellCoordinate events handlers
            if (pictureControl1.Enabled)
            {
                Point myPoint = pictureControl1.CellCoordinates;
                // Calling the coordinate handler with the same old and new point reloads the
                // current value without moving the control.
                pictureControl1_OnCellCoordinatesChange(pictureControl1, new CellCoordinatesChagedEventArgs(myPoint,myPoint));
            }
            if (memoControl1.Enabled)
            {
                Point myPoint = memoControl1.CellCoordinates;
                memoControl1_OnCellCoordinatesChange(memoControl1, new CellCoordinatesChagedEventArgs(myPoint, myPoint));
            }
            return;
        }

        /*********************END CUSTOM CONTROL EVENTS ********************************************/
        #region Database SetUp and Save
        //Called to load database information in the grid control and update custom controls
        public void SetupDatabaseForm()
        {
            if (myDb == null) return;

            // Handlers stay off while the DataSource and columns are rebuilt, so cell-change,
            // cell-leave and row-deleted logic does not run on a half-built grid. Every path after
            // this point must reach ResumeDataGridEvents.
            SuspendDataGridEvents();

            this.Text = DatabaseName;

            //Sort the database by whatever sort order column the database is sorted to originally.
            //So the user will see naturally how the database was left.
            myDb.SortDatabase();

            //Set the datatable as the grid control source. Only the columns added below are
            //shown: Mono would otherwise generate the bound columns again once the grid is shown.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.DataSource = myDb.Table;

            //Clear out the old column in the control
            dataGridView1.Columns.Clear();

            //Add in the new ones
            foreach (ciDatabase.Column myColumn in myDb.Columns)
            {
                if (myColumn.ColumnType == Column.DataType.Picture)
                {
                    DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                    imageColumn.Name = myColumn.Name;
                    imageColumn.DataPropertyName = myColumn.Name;
                    imageColumn.CellTemplate = new DataGridViewImageCell();
                    dataGridView1.Columns.Add(imageColumn);
                }
                else if (myColumn.ColumnType == Column.DataType.Memo)
                {
                    DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
                    imageColumn.Name = myColumn.Name;
                    imageColumn.DataPropertyName = myColumn.Name;
                    imageColumn.CellTemplate = new DataGridViewImageCell();
                    dataGridView1.Columns.Add(imageColumn);
                }
                else
                {
                    DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                    textColumn.Name = myColumn.Name;
                    textColumn.DataPropertyName = myColumn.Name;
                    dataGridView1.Columns.Add(textColumn);
                }
            }

            //Update the column width and set the column header text
            foreach (ciDatabase.Column myColumn in myDb.Columns)
            {
                // The null check skips any column whose name has no grid column.
                if (dataGridView1.Columns[myColumn.Name] != null)
                {
                    dataGridView1.Columns[myColumn.Name].Width = myColumn.GridColumnWidth;
                    dataGridView1.Columns[myColumn.Name].HeaderText = myColumn.Name;
                    // Built-in sorting is turned off. Header clicks go through SortData instead,
                    // which checks for errors and revalidates.
                    dataGridView1.Columns[myColumn.Name].SortMode = DataGridViewColumnSortMode.NotSortable;

                }
            }

            //Determine if database has a picture or memo column and setup the custom controls.
            bool hasPictureColumn = false;
            int picturePos = -1;

            bool hasMemoColumn = false;
            int memoPos = -1;

            foreach (ciDatabase.Column myColumn in myDb.Columns)
            {
                // Only the first picture column and the first memo column drive the side controls.
                // Any others appear only as icons in the grid.
                if (!hasPictureColumn)
                {
                    if (myColumn.ColumnType == Column.DataType.Picture)
                    {
                        hasPictureColumn = true;
                        picturePos = myColumn.Position;
                        pictureControl1.HeaderText = myColumn.Name;
                    }
                }
                if (!hasMemoColumn)
                {
                    if (myColumn.ColumnType == Column.DataType.Memo)
                    {
                        hasMemoColumn = true;
                        memoPos = myColumn.Position;
                        memoControl1.HeaderText = myColumn.Name;
                    }
                }
                if ( hasPictureColumn && hasMemoColumn) break;
            }

            //Uncollape, enable the controls when the database has picture and or a memo column
            splitContainerBig.Panel1Collapsed = false;
            splitContainerBig.Panel2Collapsed = false;
            splitContainerSmall.Panel1Collapsed = false;
            splitContainerSmall.Panel2Collapsed = false;

            pictureControl1.Enabled = hasPictureColumn;
            memoControl1.Enabled = hasMemoColumn;

            //If there is no picture or memos, collapse the picture and memo controls
            //If only one column is populated, collapse it and push the other one up to full size
            if (!hasPictureColumn && !hasMemoColumn)
            {
                splitContainerBig.Panel1Collapsed = true;
            }
            else if (!hasPictureColumn && hasMemoColumn == true)
            {
                splitContainerSmall.Panel1Collapsed = true;
            }
            else if (hasPictureColumn && !hasMemoColumn)
            {
                splitContainerSmall.Panel2Collapsed = true;
            }

            //Build a new empty row if the database has picture or memo columns
            if (hasPictureColumn || hasMemoColumn)
            {
                // When the table is empty and a picture or memo column exists, one blank row is
                // added so the controls can point at row 0.
                if ((((DataTable)dataGridView1.DataSource).Rows.Count == 0))
                {
                    DataTable myTable = (DataTable)dataGridView1.DataSource;
                    myTable.Rows.Add(new Object[myTable.Columns.Count]);
                    // The first record is typed into this row: Mono's grid leaves its current
                    // cell on the new-record row below it.
                    dataGridView1.CurrentCell = dataGridView1[0, 0];
                }
            }

            //Update the custom enabled controls with values from the database
            if (hasPictureColumn)
                pictureControl1.CellCoordinates = new Point(picturePos, 0);

            if (hasMemoColumn)
                memoControl1.CellCoordinates = new Point(memoPos, 0);

            ResumeDataGridEvents();
        }

        //Called to update value of cell. 
        private void commitValue(int columnIndex, int rowIndex, object value)
        {
            DataTable myTable = (DataTable)dataGridView1.DataSource;
            
            // A row index equal to Rows.Count means the grid's trailing new-record row, which has
            // no DataRow yet. For example, with 4 rows, a picture set on row 4 first adds a fifth
            // empty row and then stores the value there.
            bool addedRow = (myTable.Rows.Count == rowIndex);

            //Add an emtpy row for new database entries
            if (addedRow)
            {
                myTable.Rows.Add(new Object[myTable.Columns.Count]);
            }
            
            //Assigin the value
            myTable.Rows[rowIndex][columnIndex] = value;

            //If the row was added, reset the current cell so that the current row moves to the last row.  Otherwise there is mismatch between the coordinates.
            if (addedRow)
            {
                // Moving the current cell onto the added row keeps the grid's current row in step
                // with the coordinates the picture and memo controls hold.
                dataGridView1.CurrentCell = dataGridView1[columnIndex, rowIndex];
            }
            //Changes not yet saved
            changesSaved = false;
        }

        //Ensures columns are sized at minimum of 20.  Anything small may result in postioning bug.
        public void CommitDataGrid()
        {
            foreach (DataGridViewColumn myCol in dataGridView1.Columns)
            {
                int width = myCol.Width;
                // Widths below 20 are stored as 20. For example, a column 12 pixels wide is saved
                // with width 20.
                if (myCol.Width < 20) width = 20;
                myDb.Columns[myCol.Index].GridColumnWidth = width;
            }
            // Validate ends any pending cell validation first. EndEdit then pushes the edited
            // value into the bound table before a save or sort reads it.
            this.Validate();
            dataGridView1.EndEdit();
        }

        //Call to bind th actual database and save
        public void Save(string path)
        {
            CommitDataGrid();
            myDb.Save(path);
            // The flag is set only after myDb.Save returns. If the save throws, the form still
            // counts as unsaved.
            changesSaved = true;
        }

        //Allow other classes to call this.  Sometimes nessessary when calling save outside form
        public void NeedsSaving()
        {
            // Lets callers outside this form mark the data as changed.
            changesSaved = false;
        }

        private void setCurrentCell(int col, int row)
        {
            
            dataGridView1.CurrentCell = dataGridView1[col, row];
            // The handler is called directly, so the side controls and navigation update even when
            // the grid raises no change event.
            dataGridView1_CurrentCellChanged(dataGridView1, new EventArgs());
            if (pictureControl1.Enabled)
            {
                pictureControl1_OnCellCoordinatesChange(pictureControl1, new CellCoordinatesChagedEventArgs(pictureControl1.CellCoordinates, pictureControl1.CellCoordinates));
            }
        }
        #endregion


        #region TOOLBAR BUTTON RELATED

        //Highlite the row at the given index
        public void MarkRow(int rowIndex)
        {
            // Row indexes are stored boxed in an ArrayList. Duplicates are allowed, and no check
            // is made that the row exists.
            markedRows.Add(rowIndex);
            // The grid is repainted here, since on Mono the form's Refresh does not repaint it.
            dataGridView1.Invalidate();
        }

        //Clear marked rows
        public void ClearMarkedRows()
        {
            markedRows.Clear();
            dataGridView1.Invalidate();
        }

        #endregion

        #region Grid Record Navigation and Control

        //Update labels and buttons
        private void updateRecordNavigation()
        {
            updateRecordInfoLabel();
            updateNavigationButtons();
        }

        //If there is no current cell, show record 1 of rows
        private void updateRecordInfoLabel()
        {
            if (dataGridView1.CurrentCell == null)
            {
                lblRecords.Text = "Record 1 of " + (dataGridView1.RowCount - 1);
                return;
            }

            // RowCount includes the grid's trailing new-record row, so the data row count is
            // RowCount - 1. A current row past the last data row is that new-record row. For
            // example, with RowCount 5 there are 4 records, and row index 4 shows "New Record".
            if (dataGridView1.CurrentCell.RowIndex + 1 > dataGridView1.RowCount - 1)
            {
                lblRecords.Text = "New Record";
            }
            else
            {
                lblRecords.Text = "Record " + (dataGridView1.CurrentCell.RowIndex + 1) + " of " + (dataGridView1.RowCount - 1);
            }
        }

        private void updateNavigationButtons()
        {
            //turn on the buttons to that they can be turned off when not to be used
            btnGoToFirstRecord.Enabled = true;
            btnGoToPreviousRecord.Enabled = true;
            btnGoToNextRecord.Enabled = true;
            btnGoToLastRecord.Enabled = true;

            //If on the first row or no row is current, turn off the first and previous buttons.
            if (dataGridView1.CurrentCellAddress.Y <= 0)
            {
                btnGoToFirstRecord.Enabled = false;
                btnGoToPreviousRecord.Enabled = false;
            }

            //Turn off next and last if already on the last row.  RowCount-1 because there is an empty "New Record" at the end and we do not want to go there.
            if (dataGridView1.CurrentCellAddress.Y >= dataGridView1.RowCount - 2)
            {
                btnGoToNextRecord.Enabled = false;
                btnGoToLastRecord.Enabled = false;
            }

            //If there are no rows, the nevigation buttons are useless
            if (dataGridView1.RowCount <= 0)
            {
                btnGoToFirstRecord.Enabled = false;
                btnGoToPreviousRecord.Enabled = false;
                btnGoToNextRecord.Enabled = false;
                btnGoToLastRecord.Enabled = false;
            }
        }

        //Goes to first record
        private void btnGoToFirstRecord_Click(object sender, EventArgs e)
        {
            //If grid has some row, then go to the first one.
            if (dataGridView1.RowCount > 0)
            {
                // Navigation always moves to column 0 of the target row.
                dataGridView1.CurrentCell = dataGridView1[0, 0];
            }
            updateRecordNavigation();
        }

        //Goes to previous record
        private void btnGoToPreviousRecord_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount > 0 && dataGridView1.CurrentCell.RowIndex > 0)
            {
                dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentCell.RowIndex - 1];
            }
            updateRecordNavigation();
        }

        //Goes to next record
        private void btnGoToNextRecord_Click(object sender, EventArgs e)
        {
            // Stops at RowCount - 2 so Next never lands on the new-record row.
            if (dataGridView1.RowCount > 0 && dataGridView1.CurrentCell.RowIndex < dataGridView1.RowCount - 2)
            {
                dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentCell.RowIndex + 1];
            }
            updateRecordNavigation();
        }

        private void btnGoToLastRecord_Click(object sender, EventArgs e)
        {
            if (dataGridView1.RowCount > 0)
            {
                // Jumps to the last data row and skips the new-record row. With RowCount 5 this is
                // row 3.
                dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.RowCount - 2];
            }
            updateRecordNavigation();
        }
        #endregion

        #region Datagrid Validation

        //Pluged in to trapping the errors when the program is validated.
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // FormattedValue is validated as text. The result is shown only as the cell's error
            // text, and the edit is not cancelled.
            validateCell(e.ColumnIndex, e.RowIndex, e.FormattedValue.ToString());
        }

        //A value the user typed into a cell and committed is a change not yet saved, and keeps the
        //record that the new-record row added
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            changesSaved = false;
            newRecord = null;
        }

        //Returns true if any cell in the column has a validation error
        public bool ColumnHasValidationErrors(int columnIndex)
        {
            // This loops over every grid row, including the new-record row.
            for (int rowIndex = 0; rowIndex < dataGridView1.RowCount; rowIndex++)
            {
                if (dataGridView1[columnIndex, rowIndex].ErrorText != "")
                    return true;
            }
            return false;
        }
        
        //Validates a single cell value and sets its error text. Returns true if valid, false if invalid
        private bool validateCell(int columnIndex, int rowIndex, string value)
        {
            Column column = myDb.Columns[columnIndex];

            //Exlude picture and memo values for validation
            if (column.ColumnType == Column.DataType.Picture || column.ColumnType == Column.DataType.Memo)
                return true;
            
            //Check for Required Fields and empty values
            if (value == "" && column.Required == true)
            {
                dataGridView1[columnIndex, rowIndex].ErrorText = "Required";
                return false;
            }
            else
                dataGridView1[columnIndex, rowIndex].ErrorText = "";

            //Skip the Field if it is empty.
            if (value == "")
                return true;

            float fValue = 0; //Used to trap float and currency values
            long lValue = 0; //Used to trap numbers
            // These hold the parsed results. Only dtValue is used afterwards, to rewrite Date,
            // DateTime and Time cells.
            DateTime dtValue = DateTime.Now; //Used to trap date/time values

            //Make sure the value is valid for the column type
            switch (column.ColumnType)
            {
                case Column.DataType.Currency: //$990.99
                    if (!float.TryParse(value, out fValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid curency value.  Example: 1299.99";
                        return false;  //Value is not valid
                    }
                    else
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    break;
                case Column.DataType.Date:
                    if (!DateTime.TryParse(value, out dtValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid date format.  Example: " + DateTime.Now.ToShortDateString();
                        return false;  //Value is not valid
                    }
                    else
                    {
                        // A valid date is written back to the table in short-date form. The stored
                        // text is therefore normalized, not just checked. The new-record row has
                        // no table row yet, so its value is only checked.
                        if (rowIndex < myDb.Table.Rows.Count)
                            myDb.Table.Rows[rowIndex][columnIndex] = dtValue.ToShortDateString();
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    }
                    break;
                case Column.DataType.DateTime: //"10/12/2007 09:50 AM"
                    if (!DateTime.TryParse(value, out dtValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid date/time format.  Example: " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                        return false;  //Value is not valid
                    }
                    else
                    {
                        // Stored as short date plus short time, so any seconds in the typed value
                        // are dropped.
                        if (rowIndex < myDb.Table.Rows.Count)
                            myDb.Table.Rows[rowIndex][columnIndex] = dtValue.ToShortDateString() + " " + dtValue.ToShortTimeString();
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    }
                    break;
                case Column.DataType.Float:
                    if (!float.TryParse(value, out fValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid floating point number.  Example: 3.1415926";
                        return false;  //Value is not valid
                    }
                    else
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    break;
                case Column.DataType.HyperLink:
                    if (!Regex.IsMatch(value, RegularExpresssions.UrlRegEx))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid web link.  Example: http://www.google.com";
                        return false;  //Value is not valid
                    }
                    else
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    break;
                case Column.DataType.Number:  //999
                    if (!long.TryParse(value, out lValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid number.  Example: 56";
                        return false;  //Value is not valid
                    }
                    else
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    break;
                case Column.DataType.Time:
                    if (!DateTime.TryParse(value, out dtValue))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid date/time format.  Example: " + DateTime.Now.ToShortTimeString();
                        return false;  //Value is not valid
                    }
                    else
                    {
                        // Only the short time is stored, so a date part in the typed value is
                        // discarded.
                        if (rowIndex < myDb.Table.Rows.Count)
                            myDb.Table.Rows[rowIndex][columnIndex] = dtValue.ToShortTimeString();
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    }
                    break;
                case Column.DataType.Email:
                    if (!Regex.IsMatch(value, RegularExpresssions.EmailRegEx))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Invalid email.  Example: john.doe@domain.com";
                        return false;  //Value is not valid
                    }
                    else
                        dataGridView1[columnIndex, rowIndex].ErrorText = "";
                    break;
            }

            //Custom Regular Expression
            if (column.ColumnType == Column.DataType.Text && !Regex.IsMatch(value, column.ValidationRule))
            {
                dataGridView1[columnIndex, rowIndex].ErrorText = "Does not meet validation rule.";
                return false;  //Value is not valid
            }

            string exprn;
            //Increase the flexiblity of the validatiton.  Type in equation as example X > 500 or X = 5 OR X = 6 OR X = 7 AND X <> X+2
            if (column.ColumnType == Column.DataType.Currency || column.ColumnType == Column.DataType.Float || column.ColumnType == Column.DataType.Number)
            {
                if (column.ValidationRule != null && column.ValidationRule != "")
                {
                    // The rule is upper-cased, then every X becomes the typed value and AND/OR
                    // become C# operators. For example, the rule "x > 5 and x < 10" with value 7
                    // is evaluated as "7 > 5 && 7 < 10". Only Currency, Float and Number columns
                    // reach this step, and only when a rule is set.
                    exprn = column.ValidationRule.ToUpper().Replace("X", value).Replace("AND", "&&").Replace("OR", "||");
                    if (!Evaluator.EvalToBoolean(exprn))
                    {
                        dataGridView1[columnIndex, rowIndex].ErrorText = "Does not meet validation rule.";
                        return false;  //Value is not valid
                    }
                }
            }
            return true;  //Value is valid
        }

        //Forces the grid to validate
        public void RevalidateGrid()
        {
            // Clearing the flag makes the next validateGrid run over every cell again.
            gridValidated = false;
            validateGrid();
        }
        //Validates the whole grid--checking the column property then the cell property once the cell is exited
        private void validateGrid()
        {
            //Once the grid has been validated, setting this prevents a second execution on the entire databae, speeding up performance.
            if (gridValidated)
                return;

            DataTable myTable = (DataTable)dataGridView1.DataSource;

            //Cycle through the entire table and validate every cell.
            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                for (int j = 0; j < myTable.Columns.Count; j++)
                {
                    // Each value is validated in its text form. DBNull becomes "", so the Required
                    // rule applies to it.
                    string value = myTable.Rows[i][j].ToString();
                    validateCell(j, i, value);
                }
            }
            gridValidated = true;
        }

        //Sorted by mathcing column of database and then validate
        public void SortData(int columnIndex, bool ascending)
        {            
            CommitDataGrid();
            // Pending edits are committed and checked first. If the column has any cell with error
            // text, nothing is sorted.
            if (ColumnHasValidationErrors(columnIndex))
            {
                MessageBox.Show("Validation Errors");
                return;
            }
            // Events are off while the rows reorder, then the whole grid is revalidated, because
            // error text belongs to grid cells by position. The side controls reload, since
            // another record now stands at their row.
            SuspendDataGridEvents();
            myDb.SortDataByColumn(columnIndex, ascending);
            RevalidateGrid();
            refreshCustomControls();
            ResumeDataGridEvents();
        }
        #endregion

        //Empties the grid while the database's structure is edited: Mono's grid would go on
        //reading the table's columns by their old places, and can't paint an image cell from them
        public void unbind()
        {
            dataGridView1.DataBindings.Clear();
            dataGridView1.Columns.Clear();
        }

        private void DatabaseForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt also appears for a database that has no file path yet, even with no
            // unsaved changes.
            if (changesSaved == false || myDb.FilePath == "")
            {
                DialogResult result = MessageBox.Show("Save changes before closing " + ActiveDatabase.DatabaseName + "?", "Warning", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (result == DialogResult.Yes)
                {
                    if (myDb.FilePath != "")
                    {
                        Save(myDb.FilePath);
                    }
                    else
                    {
                        //Give user a dialog to save the database
                        Settings settings = ((MainForm)MdiParent).MainSettings;
                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.FileName = DatabaseName;
                        fileDialog.InitialDirectory = settings.SaveFolder;
                        fileDialog.Filter = "Cyber Organizer file|*.cdb";
                        // If the save dialog is cancelled, the form stays open unsaved.
                        if (fileDialog.ShowDialog() == DialogResult.OK)
                        {
                            myDb.FilePath = fileDialog.FileName;
                            Save(myDb.FilePath);
                            ((MainForm)MdiParent).AddRecentFile(fileDialog.FileName);
                        }
                        else
                            e.Cancel = true;
                        fileDialog.Dispose();
                    }
                }
            }
        }
    }
}
