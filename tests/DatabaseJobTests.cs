/*
 * Drives the organizer's database features end to end, through MainForm's menus, the real
 * DatabaseForm and its dialogs. The features covered are creating, typing and validating cells,
 * moving between records, saving and reopening, passwords, templates, CSV import and export,
 * sorting, searching, deleting, adding columns and exiting. A database comes either from the
 * new-database dialog (create, design) or from code (open), and both hand back the DatabaseForm
 * showing it. type and click then act on that form's grid as a user would. Each test does its UI
 * work inside Ui.Run, keeps results in locals and asserts most of them afterwards. The Program
 * collection stops these tests running in parallel with other classes in that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ciDatabase;
using PersonalOrganizer;
using PersonalOrganizer.Sub_Forms;
using Xunit;

// P3-P10, P13, P14, P16 through MainForm's menus, the real DatabaseForm and its dialogs
[Collection("Program")]
public class DatabaseJobTests
{
    /// <summary>
    /// Column specs for design and open: name, Column.DataType, validation rule. Age is the only
    /// one with a rule, and the first test reads it back as Columns[1]. No row has a fourth
    /// element, so open marks none of these columns Required.
    /// </summary>
    static readonly object[][] friends =
    {
        new object[] { "Name", Column.DataType.Text, "" },
        new object[] { "Age", Column.DataType.Number, "x > 0 and x < 100" },
        new object[] { "Born", Column.DataType.Date, "" },
        new object[] { "Mail", Column.DataType.Email, "" },
        new object[] { "Photo", Column.DataType.Picture, "" },
        new object[] { "Notes", Column.DataType.Memo, "" },
    };

    // Fills NewDatabaseForm as a user does: the name, then each column added and typed in
    static void design(Form f, string name, params object[][] columns)
    {
        Ui.Get<TextBox>(f, "tBox_DatabaseName").Text = name;
        foreach (object[] c in columns)
        {
            // The add button is clicked before the fields are written, so each name, type and rule
            // goes to the column just added rather than to the previous one.
            Ui.Click(f, "btn_AddColumn");
            Ui.Get<TextBox>(f, "tBox_ColumnName").Text = (string)c[0];
            // The selection is the enum value itself, not its display text, so the later check on
            // ColumnType compares the same values.
            Ui.Get<ComboBox>(f, "cmBox_Type").SelectedItem = c[1];
            Ui.Get<TextBox>(f, "tBox_ValidationRule").Text = (string)c[2];
        }
    }

    static string temp(string name)
    {
        // A GUID in N format (32 hex digits, no dashes) keeps files from different tests and runs
        // apart. The given name, extension included, stays at the end.
        return Path.Combine(Path.GetTempPath(), "po-" + Guid.NewGuid().ToString("N") + "-" + name);
    }

    /// <summary>
    /// The cast throws if the active child is some other form, and gives null when no child is
    /// open, which several tests assert.
    /// </summary>
    static DatabaseForm child(MainForm main) { return (DatabaseForm)main.ActiveMdiChild; }

    static DataGridView grid(DatabaseForm df) { return Ui.Get<DataGridView>(df, "dataGridView1"); }

    // A new database made from the menu, with rows added as the grid's table rows
    static DatabaseForm create(MainForm main, string name, object[][] columns, params object[][] rows)
    {
        // The dialog answer is set up before the menu click that shows NewDatabaseForm; btnSave
        // closes it, and the new DatabaseForm becomes main's active child.
        Ui.Answer(f => { design(f, name, columns); Ui.Click(f, "btnSave"); });
        Ui.Click(main, "msItemNewDatabase");
        DatabaseForm df = child(main);
        // Rows go straight into the DataTable, bypassing the grid's cell validation, so values are
        // given in the stored string form, e.g. "30" or a short date string.
        foreach (object[] row in rows)
            df.ActiveDatabase.Table.Rows.Add(row);
        return df;
    }

    [Fact]
    public void NewDatabaseHasTheTypedColumns()
    {
        // Declared outside Ui.Run so the database can still be checked after main is disposed.
        Database db = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            DatabaseForm df = create(main, "Friends", friends);
            db = df.ActiveDatabase;
            // The first record is typed where the grid's current cell stands
            type(df, 0, grid(df).CurrentCellAddress.Y, "Ann");
            main.Dispose();
        });
        Assert.Equal("Friends", db.DatabaseName);
        // Single also proves the table holds exactly one row, so the grid's empty new-record row
        // is not stored.
        Assert.Equal("Ann", db.Table.Rows.Cast<DataRow>().Single()["Name"]);
        // Column names must come back in design order, both in the Columns list here and in the
        // DataTable columns below.
        Assert.Equal(friends.Select(c => c[0]), db.Columns.Select(c => c.Name));
        // Each ColumnType is boxed to object so it compares element by element against the object
        // values in friends.
        Assert.Equal(friends.Select(c => c[1]), db.Columns.Select(c => (object)c.ColumnType));
        Assert.Equal("x > 0 and x < 100", db.Columns[1].ValidationRule);
        Assert.Equal(friends.Select(c => c[0]), db.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
    }

    [Fact]
    public void NewDatabaseRefusesMistakes()
    {
        // Collects the text of each message box in the order shown; the expected list at the end
        // has six entries, one per mistake.
        List<string> said = new List<string>();
        string kept = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            // One handler serves all six message boxes; it answers OK and appends the text to
            // said.
            Action<Form> message = Ui.Message(DialogResult.OK, said.Add);
            Ui.Answer(f =>
            {
                // Saving with no name gives message 1; saving again with a name but no columns
                // gives message 2.
                Ui.Click(f, "btnSave");
                Ui.Get<TextBox>(f, "tBox_DatabaseName").Text = "Mistakes";
                Ui.Click(f, "btnSave");
                design(f, "Mistakes", friends[0], friends[1]);
                ListBox columns = Ui.Get<ListBox>(f, "lBox_Columns");
                columns.SelectedIndex = 0;
                // "age" differs from the existing "Age" only by case, yet leaving the row below is
                // refused (message 3), so duplicate names are matched without regard to case.
                Ui.Get<TextBox>(f, "tBox_ColumnName").Text = "age";
                // A refused name keeps its column selected and the dialog open
                columns.SelectedIndex = 1;
                // "0age" shows that the selection stayed at index 0 and the typed name was not
                // reset.
                kept = columns.SelectedIndex + Ui.Get<TextBox>(f, "tBox_ColumnName").Text;
                // Saving while the duplicate still stands is refused with the same text (message
                // 4).
                Ui.Click(f, "btnSave");
                // Renaming back to "Name" lets the selection move on to Age.
                Ui.Get<TextBox>(f, "tBox_ColumnName").Text = "Name";
                columns.SelectedIndex = 1;
                // "many" is not a number, so saving reports Age's default value (message 5).
                Ui.Get<TextBox>(f, "tBox_DefaultValue").Text = "many";
                Ui.Click(f, "btnSave");
                Ui.Get<TextBox>(f, "tBox_DefaultValue").Text = "";
                // An unfinished expression gives message 6; the default is cleared first so only
                // the rule is at fault.
                Ui.Get<TextBox>(f, "tBox_ValidationRule").Text = "x >";
                Ui.Click(f, "btnSave");
                Ui.Click(f, "btnCancel");
            }, message, message, message, message, message, message);
            Ui.Click(main, "msItemNewDatabase");
            // Cancel after all the refusals leaves no database window open.
            Assert.Null(main.ActiveMdiChild);
            main.Dispose();
        });
        Assert.Equal(new[] { "Database must be given a name.", "Database must contain at least 1 column.",
            "A column with that name already exists.", "A column with that name already exists.", "The default value for column 'Age' is not valid.",
            "The validation rule for column 'Age' is not valid." }, said);
        Assert.Equal("0age", kept);
    }

    // A database made in code, opened in a window of the program as CreateNewDB opens one
    static DatabaseForm open(MainForm main, object[][] columns, params object[][] rows)
    {
        // The name "Test" is what the close prompt later shows in ColumnsAreAddedToAnOpenDatabase.
        Database db = new Database("Test");
        foreach (object[] c in columns)
        {
            Column column = new Column();
            column.Name = (string)c[0];
            column.ColumnType = (Column.DataType)c[1];
            column.ValidationRule = (string)c[2];
            // Any fourth element, whatever its value, makes the column Required.
            column.Required = c.Length > 3;
            column.IncludeInReport = true;
            db.AddColumn(column);
        }
        foreach (object[] row in rows)
            db.Table.Rows.Add(row);
        // MdiParent is set before Show so the form opens inside main and becomes its active child.
        DatabaseForm df = new DatabaseForm(db);
        df.MdiParent = main;
        df.Show();
        return df;
    }

    [Fact]
    public void CellsAreValidatedByType()
    {
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            // A single row of nine nulls, one per column, so every cell starts empty.
            DatabaseForm df = open(main, new[]
            {
                new object[] { "Text", Column.DataType.Text, "^[A-Z]", true },
                new object[] { "Number", Column.DataType.Number, "x > 5 and x < 10" },
                new object[] { "Float", Column.DataType.Float, "" },
                new object[] { "Currency", Column.DataType.Currency, "" },
                new object[] { "Date", Column.DataType.Date, "" },
                new object[] { "DateTime", Column.DataType.DateTime, "" },
                new object[] { "Time", Column.DataType.Time, "" },
                new object[] { "Email", Column.DataType.Email, "" },
                new object[] { "Link", Column.DataType.HyperLink, "" },
            }, new object[9]);
            // Pending window messages are processed so the grid has handled its first display
            // before the error text is read. The empty Required cell then already shows
            // "Required".
            Application.DoEvents();
            Assert.Equal("Required", grid(df)[0, 0].ErrorText);
            // Calls validateCell for row 0 and checks that its bool result matches whether the
            // cell's ErrorText is empty, then returns that text.
            Func<int, string, string> check = (column, value) =>
            {
                bool valid = (bool)Ui.Call(df, "validateCell", column, 0, value);
                string error = grid(df)[column, 0].ErrorText;
                Assert.Equal(valid, error == "");
                return error;
            };
            // The rule "^[A-Z]" needs a capital first letter, so "bob" fails it while "Bob"
            // passes.
            Assert.Equal("Required", check(0, ""));
            Assert.Equal("Does not meet validation rule.", check(0, "bob"));
            Assert.Equal("", check(0, "Bob"));
            // "7.5" is refused by Number's parse, while "12" parses and then fails the rule x > 5
            // and x < 10.
            Assert.Equal("Invalid number.  Example: 56", check(1, "7.5"));
            Assert.Equal("Does not meet validation rule.", check(1, "12"));
            Assert.Equal("", check(1, "7"));
            Assert.Equal("Invalid floating point number.  Example: 3.1415926", check(2, "pi"));
            Assert.Equal("", check(2, "3.14"));
            Assert.Equal("Invalid curency value.  Example: 1299.99", check(3, "$x"));
            Assert.Equal("", check(3, "12.50"));
            Assert.StartsWith("Invalid date format.", check(4, "someday"));
            // One timestamp is typed in a culture-free format into the Date, DateTime and Time
            // columns.
            DateTime when = new DateTime(2007, 10, 12, 21, 5, 33);
            string typed = when.ToString("yyyy-MM-dd HH:mm:ss");
            Assert.Equal("", check(4, typed));
            Assert.Equal("", check(5, typed));
            Assert.Equal("", check(6, typed));
            // Each cell is stored back in the current culture's short form for its type, so
            // 21:05:33 keeps its date only, both parts, or its time only, without seconds.
            Assert.Equal(new object[] { when.ToShortDateString(), when.ToShortDateString() + " " + when.ToShortTimeString(), when.ToShortTimeString() },
                df.ActiveDatabase.Table.Rows[0].ItemArray.Skip(4).Take(3));
            Assert.Equal("Invalid email.  Example: john.doe@domain.com", check(7, "john"));
            Assert.Equal("", check(7, "john.doe@domain.com"));
            Assert.Equal("Invalid web link.  Example: http://www.google.com", check(8, "www example"));
            Assert.Equal("", check(8, "http://www.example.com/page"));
            main.Dispose();
        });
    }

    [Fact]
    public void RecordsAreNavigatedAndKeepPicturesAndMemos()
    {
        // An 8×8 bitmap is written to a temp file so the picture control's load dialog has a real
        // file to pick.
        string picture = temp("face.png");
        using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(8, 8))
            bmp.Save(picture);
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            DatabaseForm df = open(main, new[]
            {
                new object[] { "Name", Column.DataType.Text, "" },
                new object[] { "Photo", Column.DataType.Picture, "" },
                new object[] { "Notes", Column.DataType.Memo, "" },
            }, new object[] { "Ann", null, null }, new object[] { "Bob", null, null }, new object[] { "Cy", null, null });
            Label label = Ui.Get<Label>(df, "lblRecords");
            PictureControl pictures = Ui.Get<PictureControl>(df, "pictureControl1");
            MemoControl memos = Ui.Get<MemoControl>(df, "memoControl1");
            // On the last record the label reads 3 of 3 and the next button is disabled.
            Ui.Click(df, "btnGoToLastRecord");
            Assert.Equal("Record 3 of 3", label.Text);
            Assert.False(Ui.Get<Button>(df, "btnGoToNextRecord").Enabled);
            Ui.Click(df, "btnGoToFirstRecord");
            Ui.Click(df, "btnGoToNextRecord");
            Assert.Equal("Record 2 of 3", label.Text);

            // The file answer is set up before btnLoadPicture opens its dialog; the picture goes
            // into the current record, Bob.
            Ui.Answer(Ui.ChooseFile(picture));
            Ui.Click(pictures, "btnLoadPicture");
            // Typing in the memo box writes straight into Bob's Notes cell, as the next asserts
            // show.
            Ui.Get<TextBox>(memos, "tBoxMemo").Text = "likes tea";
            DataRow bob = df.ActiveDatabase.Table.Rows[1];
            Assert.IsType<System.Drawing.Bitmap>(bob["Photo"]);
            Assert.Equal("likes tea", bob["Notes"]);

            // Moving back to Ann shows her empty memo and no image, and moving forward brings
            // Bob's back, so both controls follow the current record.
            Ui.Click(df, "btnGoToPreviousRecord");
            Assert.Equal("Record 1 of 3", label.Text);
            Assert.Equal("", memos.Text);
            Assert.Null(Ui.Get<PictureBox>(pictures, "pictureBox").Image);
            Ui.Click(df, "btnGoToNextRecord");
            Assert.Equal("likes tea", memos.Text);
            Assert.NotNull(Ui.Get<PictureBox>(pictures, "pictureBox").Image);
            main.Dispose();
        });
    }

    /// <summary>
    /// Three columns whose rows the tests below add as strings, such as "30" and a short date.
    /// </summary>
    static readonly object[][] people =
    {
        new object[] { "Name", Column.DataType.Text, "" },
        new object[] { "Age", Column.DataType.Number, "" },
        new object[] { "Born", Column.DataType.Date, "" },
    };

    static object[][] rows(Database db)
    {
        // ItemArray gives each row's values as a new array, so a snapshot taken here keeps its
        // values when the table changes later.
        return db.Table.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToArray();
    }

    // Types into a cell as a user does: a key begins the edit, Return commits it, Escape cancels it
    static void type(DatabaseForm df, int column, int row, string text, Keys key = Keys.Enter)
    {
        DataGridView g = grid(df);
        // Setting CurrentCell moves the grid to that cell first, because BeginEdit works on the
        // current cell.
        g.CurrentCell = g[column, row];
        // BeginEdit(true) selects the cell's content, and EditingControl only exists once editing
        // has begun.
        g.BeginEdit(true);
        g.EditingControl.Text = text;
        // The key goes through the grid's own dialog-key handling, so it takes the same path as a
        // real key press.
        Ui.Call(g, "ProcessDialogKey", key);
    }

    [Fact]
    public void SavedDatabasesOpenAgainFromRecentFiles()
    {
        string path = temp("people.cdb"), copy = temp("copy.cdb");
        string asked = null, retyped = null;
        object[][] saved = null, reopened = null;
        string[] recent = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            // No file path yet, so the first save must ask for one.
            DatabaseForm df = create(main, "People", people, new object[] { "Ann", "30", new DateTime(1990, 1, 2).ToShortDateString() });
            // Answering Cancel to the unsaved-changes prompt keeps the window open, as Assert.Same
            // checks.
            Ui.Answer(Ui.Message(DialogResult.Cancel, t => asked = t));
            df.Close();
            Assert.Same(df, main.ActiveMdiChild);
            // Because the database has no file, saving shows a file dialog, answered with path.
            Ui.Answer(Ui.ChooseFile(path));
            Ui.Click(main, "msItemSaveDatabase");
            saved = rows(df.ActiveDatabase);
            df.Close();
            Assert.Null(main.ActiveMdiChild);
            // The newest recent-file entry is path, so clicking it reopens what was just saved.
            Ui.Get<ToolStripMenuItem>(main, "msItemRecentFiles").DropDownItems[0].PerformClick();
            reopened = rows(child(main).ActiveDatabase);
            // Changing Age to "31" makes the database unsaved again.
            type(child(main), 1, 0, "31");
            // Yes saves to the file it was opened from; no file dialog is answered, and the copy
            // check below sees 31.
            Ui.Answer(Ui.Message(DialogResult.Yes, t => retyped = t));
            child(main).Close();
            // Reopens the saved file, now holding 31, and writes it out under a second name with
            // Save As.
            Ui.Get<ToolStripMenuItem>(main, "msItemRecentFiles").DropDownItems[0].PerformClick();
            Ui.Answer(Ui.ChooseFile(copy));
            Ui.Click(main, "msItemSaveDatabaseAs");
            recent = main.MainSettings.RecentFiles;
            main.Dispose();
        });
        Assert.Equal("Save changes before closing People?", asked);
        Assert.Equal(asked, retyped);
        Assert.Equal(saved, reopened);
        // The recent list has five slots, newest first: copy, then path, with the unused slots
        // empty.
        Assert.Equal(new[] { copy, path, "", "", "" }, recent);
        Database copied = new Database("copy");
        // Reading the copy from disk takes two steps, file to storage and storage to database; the
        // second returns true when it succeeds.
        Assert.True(copied.LoadStorageIntoDatabase(Database.LoadFileIntoStorage(copy)));
        // The snapshot was taken before Age changed, so it is brought up to the value saved on
        // close.
        saved[0][1] = "31";
        Assert.Equal(saved, rows(copied));
    }

    // Opens a saved file as File > Open does, answering each password prompt in turn
    static void answerOpen(string path, params string[] passwords)
    {
        // The file answer comes first, then one password answer per prompt, in the order given.
        Ui.Answer(Ui.ChooseFile(path));
        foreach (string password in passwords)
            Ui.Answer(f => { Ui.Get<TextBox>(f, "tBoxPassword").Text = password; Ui.Click(f, "btnOK"); });
    }

    // A first start that opens the example database from the startup screen
    static MainForm startWithExample()
    {
        // The two startup dialogs are answered btnContinue then btnOpenExample, leaving the
        // example database as main's active child.
        Ui.Install(new DateTime(1980, 7, 28));
        Ui.Answer(f => Ui.Click(f, "btnContinue"), f => Ui.Click(f, "btnOpenExample"));
        return Ui.Start();
    }

    [Fact]
    public void RecordsAreTypedIntoTheNewRecordRow()
    {
        Database saved = new Database("saved");
        Ui.Run(() =>
        {
            MainForm main = startWithExample();
            DatabaseForm df = child(main);
            // The example holds three rows, so row 3 is the new-record row; typing there adds "Zed
            // Nine", and the new-record row moves to 4.
            type(df, 0, 3, "Zed Nine");
            type(df, 0, 4, "Yan Two");
            // Escape drops the "x" being typed, but row 4 ("Yan Two") is already in the table and
            // stays.
            type(df, 2, 4, "x", Keys.Escape);
            type(df, 1, 4, "555-0105");
            // Return on row 4 leaves the current cell in the new-record row, which the label shows
            // as "New Record".
            Assert.Equal("New Record", Ui.Get<Label>(df, "lblRecords").Text);
            Ui.Click(main, "msItemSaveDatabase");
            // Text escaped in the new-record row adds nothing, so the table keeps five rows.
            type(df, 0, 5, "Qu", Keys.Escape);
            Assert.Equal(5, df.ActiveDatabase.Table.Rows.Count);
            df.Close();
            // Reading back from FilePath shows the save wrote the example's own file.
            saved.LoadStorageIntoDatabase(Database.LoadFileIntoStorage(df.ActiveDatabase.FilePath));
            main.Dispose();
        });
        Assert.Equal(new[] { "Ada Lovelace", "Alan Turing", "Grace Hopper", "Zed Nine", "Yan Two" }, saved.Table.Rows.Cast<DataRow>().Select(r => r["Name"]));
        Assert.Equal("555-0105", saved.Table.Rows[4]["Phone"]);
    }

    [Fact]
    public void PasswordIsAskedWhenOpening()
    {
        string path = temp("secret.cdb"), refused = null, menu = null;
        bool opened = false;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            DatabaseForm df = create(main, "Secret", people, new object[] { "Ann", "30", "" });
            // The first dialog is the password editor, answered with matching fields; the second
            // is the file dialog for the save that follows.
            Ui.Answer(f =>
            {
                Ui.Get<TextBox>(f, "tBoxNewPassword").Text = "s3cret";
                Ui.Get<TextBox>(f, "tBoxConfirmPassword").Text = "s3cret";
                Ui.Click(f, "btnOK");
            }, Ui.ChooseFile(path));
            Ui.Click(main, "setDatabasePasswordToolStripMenuItem");
            // Once a password is set, the menu item offers to change it instead.
            menu = Ui.Get<ToolStripMenuItem>(main, "setDatabasePasswordToolStripMenuItem").Text;
            Ui.Click(main, "msItemSaveDatabase");
            df.Close();
            // One wrong password and then the right one is enough to open the file.
            answerOpen(path, "wrong", "s3cret");
            Ui.Click(main, "msItemOpenDatabase");
            opened = child(main).ActiveDatabase.Table.Rows.Count == 1;
            child(main).Close();
            // Three wrong passwords end with a refusal message and no window.
            answerOpen(path, "a", "b", "c");
            Ui.Answer(Ui.Message(DialogResult.OK, t => refused = t));
            Ui.Click(main, "msItemOpenDatabase");
            Assert.Null(main.ActiveMdiChild);
            main.Dispose();
        });
        Assert.Equal("Change Database Password", menu);
        Assert.True(opened);
        Assert.True(Database.LoadFileIntoStorage(path).Encrypted);
        Assert.Equal("Unable to unlock database after 3 attempts.", refused);
    }

    [Fact]
    public void TemplatesMakeEmptyDatabasesWithTheSameColumns()
    {
        string path = temp("people.cdt");
        Database made = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            create(main, "People", people, new object[] { "Ann", "30", "" });
            // The same path serves both the template save and the template open.
            Ui.Answer(Ui.ChooseFile(path), Ui.ChooseFile(path));
            Ui.Click(main, "msItemSaveTemplate");
            Ui.Click(main, "msItemNewDatabaseFromTemplate");
            made = child(main).ActiveDatabase;
            main.Dispose();
        });
        Assert.Equal("People", made.DatabaseName);
        Assert.Equal(people.Select(c => c[0]), made.Columns.Select(c => c.Name));
        Assert.Equal(Column.DataType.Date, made.Columns[2].ColumnType);
        Assert.Equal(0, made.Table.Rows.Count);
    }

    [Fact]
    public void CsvFilesAreImportedAndExported()
    {
        string csv = temp("in.csv"), export = temp("out.csv"), said = null;
        // A quoted field with a comma, then a quoted field with doubled quotes and an embedded
        // CRLF, then a row whose last field is empty, with a closing CRLF.
        string text = "Name,Note\r\n\"Smith, Ann\",\"said \"\"hi\"\"\r\ntwice\"\r\nBob,\r\n";
        File.WriteAllText(csv, text);
        Database imported = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            Ui.Answer(Ui.ChooseFile(csv));
            Ui.Click(main, "msItemImportCsvFile");
            imported = child(main).ActiveDatabase;
            Ui.Answer(Ui.ChooseFile(export), Ui.Message(DialogResult.OK, t => said = t));
            Ui.Click(main, "msItemExportDatabase");
            main.Dispose();
        });
        Assert.Equal("Imported Database", imported.DatabaseName);
        Assert.Equal(new[] { "Name", "Note" }, imported.Columns.Select(c => c.Name));
        // The quotes are removed, the doubled quote becomes one and the line break stays inside
        // the value.
        Assert.Equal(new object[] { "Smith, Ann", "said \"hi\"\r\ntwice" }, imported.Table.Rows[0].ItemArray);
        Assert.Equal("Export Complete.", said);
        // The export matches the imported text character for character, so the same fields come
        // out quoted the same way.
        Assert.Equal(text, File.ReadAllText(export));
    }

    static string[] names(DatabaseForm df)
    {
        // The cast to string assumes every Name cell holds text.
        return df.ActiveDatabase.Table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]).ToArray();
    }

    // A click on a column header
    static void click(DatabaseForm df, int column)
    {
        // Calls the header handler directly with row -1, the header row, for a single left click
        // on the given column.
        Ui.Call(df, "dataGridView1_ColumnHeaderMouseClick", grid(df),
            new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
    }

    [Fact]
    public void SortingByDialogAndHeaderClicks()
    {
        string refused = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            // Ages 9, 10 and 100 sort differently as numbers and as text, and "ann" in lower case
            // tests case handling.
            DatabaseForm df = create(main, "People", people, new object[] { "Cy", "9", "3/1/2001" },
                new object[] { "ann", "10", "1/2/1990" }, new object[] { "Bob", "100", "12/31/1995" });
            Ui.Answer(f =>
            {
                Ui.Get<ComboBox>(f, "cmBoxColumns").SelectedIndex = 1;
                Ui.Get<RadioButton>(f, "rBtnDescending").Checked = true;
                Ui.Click(f, "btnOK");
            });
            Ui.Click(main, "msItemSortDatabase");
            // Descending by Age gives 100, 10, 9, a numeric order; as text, descending would give
            // 9, 100, 10.
            Assert.Equal(new[] { "Bob", "ann", "Cy" }, names(df));
            click(df, 2);
            // Each click on the same header flips the direction: Born ascends, then descends.
            Assert.Equal(new[] { "ann", "Bob", "Cy" }, names(df));
            click(df, 2);
            Assert.Equal(new[] { "Cy", "Bob", "ann" }, names(df));
            click(df, 0);
            // Clicking Name sorts ann before Bob and Cy, so letter case is ignored.
            Assert.Equal(new[] { "ann", "Bob", "Cy" }, names(df));
            // While any cell shows a validation error, a header click shows the "Validation
            // Errors" message and leaves the order unchanged.
            grid(df)[1, 0].ErrorText = "Invalid number.  Example: 56";
            Ui.Answer(Ui.Message(DialogResult.OK, t => refused = t));
            click(df, 1);
            Assert.Equal(new[] { "ann", "Bob", "Cy" }, names(df));
            main.Dispose();
        });
        Assert.Equal("Validation Errors", refused);
    }

    [Fact]
    public void SearchMarksMatchingRowsUntilCleared()
    {
        List<int[]> marks = new List<int[]>();
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            DatabaseForm df = create(main, "People", people, new object[] { "Ann", "30", "" },
                new object[] { "ANNA", "30", "" }, new object[] { "Bob", "30", "" }, new object[] { "Ann", "31", "" });
            // Sets both criteria and the two options, runs the search from the toolbar, and
            // returns the marked row indexes from the form's markedRows.
            Func<bool, bool, int[]> search = (caseSensitive, wholeCell) =>
            {
                Ui.Answer(f =>
                {
                    SearchDatabaseFrom form = (SearchDatabaseFrom)f;
                    form.dgvSearchCriteria[1, 0].Value = "Ann";
                    form.dgvSearchCriteria[1, 1].Value = "30";
                    form.chBoxCaseSensitive.Checked = caseSensitive;
                    form.cBoxMatchEntireCell.Checked = wholeCell;
                    Ui.Click(f, "btnOK");
                });
                Ui.Click(main, "tsBtnSearchDatabase");
                return Ui.Get<ArrayList>(df, "markedRows").Cast<int>().ToArray();
            };
            // Results in order: without options ANNA matches too (0, 1); case-sensitive leaves
            // only 0; whole-cell also leaves only 0; clearing empties the list.
            marks.Add(search(false, false));
            marks.Add(search(true, false));
            marks.Add(search(false, true));
            Ui.Click(main, "tsBtnClearSearchResults");
            marks.Add(Ui.Get<ArrayList>(df, "markedRows").Cast<int>().ToArray());
            main.Dispose();
        });
        Assert.Equal(new[] { new[] { 0, 1 }, new[] { 0 }, new[] { 0 }, new int[0] }, marks);
    }

    [Fact]
    public void DeletedRecordsLeaveSearchAndSortWorking()
    {
        string label = null, memo = null, sortedMemo = null, asked = null;
        int[] marked = null;
        string[] sorted = null;
        Database saved = new Database("saved");
        Ui.Run(() =>
        {
            MainForm main = startWithExample();
            DatabaseForm df = child(main);
            // Selecting row 0 and pressing Delete removes Ada Lovelace, leaving two records.
            grid(df).Rows[0].Selected = true;
            Ui.Call(grid(df), "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
            Application.DoEvents();
            label = Ui.Get<Label>(df, "lblRecords").Text;
            memo = Ui.Get<MemoControl>(df, "memoControl1").Text;
            Ui.Answer(Ui.Message(DialogResult.Cancel, t => asked = t));
            // The deletion counts as a change, so closing asks and Cancel keeps the window.
            df.Close();
            // "grace" in lower case still finds Grace Hopper, now at index 1 after the deletion.
            Ui.Answer(f => { ((SearchDatabaseFrom)f).dgvSearchCriteria[1, 0].Value = "grace"; Ui.Click(f, "btnOK"); });
            Ui.Click(main, "tsBtnSearchDatabase");
            marked = Ui.Get<ArrayList>(df, "markedRows").Cast<int>().ToArray();
            // Two clicks sort Name descending, and the memo then shows Grace Hopper's note for the
            // new first row.
            click(df, 0);
            click(df, 0);
            sorted = names(df);
            sortedMemo = Ui.Get<MemoControl>(df, "memoControl1").Text;
            // The save keeps the sorted order, as the names read back from the file show.
            Ui.Click(main, "msItemSaveDatabase");
            saved.LoadStorageIntoDatabase(Database.LoadFileIntoStorage(df.ActiveDatabase.FilePath));
            main.Dispose();
        });
        Assert.Equal("Record 1 of 2", label);
        Assert.Equal("", memo);
        Assert.Equal("Save changes before closing Contacts Example?", asked);
        Assert.Equal(new[] { 1 }, marked);
        Assert.Equal(new[] { "Grace Hopper", "Alan Turing" }, sorted);
        Assert.Equal("Found a moth in the relay.", sortedMemo);
        Assert.Equal(sorted, saved.Table.Rows.Cast<DataRow>().Select(r => (string)r["Name"]));
    }

    [Fact]
    public void SettingsAreEditedAndReadAtTheNextStart()
    {
        string server = null;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            Ui.Answer(f =>
            {
                // Also turns off the splash option, so the next start is answered with btnContinue
                // alone.
                Ui.Get<TextBox>(f, "tBox_SmtpServer").Text = "localhost";
                Ui.Get<CheckBox>(f, "chBox_ShowSplash").Checked = false;
                Ui.Click(f, "btnOK");
            });
            Ui.Click(main, "editSettingsToolStripMenuItem");
            main.Dispose();
            // A second start in the same run reads the settings saved by the dialog.
            Ui.Answer(f => Ui.Click(f, "btnContinue"));
            server = Ui.Start().MainSettings.SmtpServer;
        });
        Assert.Equal("localhost", server);
    }

    [Fact]
    public void ColumnsAreAddedToAnOpenDatabase()
    {
        string path = temp("friends.cdb"), asked = null;
        bool sorted = false;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            // Values follow friends' columns; the picture is a Bitmap and the memo holds text.
            DatabaseForm df = open(main, friends, new object[] { "Ann", "30", "", "", new System.Drawing.Bitmap(4, 4), "likes tea" });
            df.ActiveDatabase.Columns[0].SortForPrinting = true;
            // The file answer serves the save; the second handler edits the open database through
            // tsBtnEditDatabase.
            Ui.Answer(Ui.ChooseFile(path), f =>
            {
                // An edited column keeps its print sorting
                Ui.Get<CheckBox>(f, "chBox_Required").Checked = true;
                Ui.Click(f, "btn_AddColumn");
                // The grid behind the editor is painted
                Application.DoEvents();
                Ui.Get<TextBox>(f, "tBox_ColumnName").Text = "City";
                Ui.Click(f, "btnSave");
            });
            Ui.Click(main, "msItemSaveDatabase");
            Ui.Click(main, "tsBtnEditDatabase");
            // The new City column is appended after the six existing ones, and the existing row
            // keeps its values, picture included.
            Assert.Equal(friends.Select(c => c[0]).Concat(new[] { "City" }), grid(df).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("Ann", grid(df)[0, 0].Value);
            Assert.IsType<System.Drawing.Bitmap>(grid(df)[5, 0].FormattedValue);
            sorted = df.ActiveDatabase.Columns[0].SortForPrinting;
            // The new column makes the database unsaved, so closing asks again; No closes without
            // saving.
            Ui.Answer(Ui.Message(DialogResult.No, t => asked = t));
            df.Close();
            main.Dispose();
        });
        Assert.Equal("Save changes before closing Test?", asked);
        Assert.True(sorted);
    }

    [Fact]
    public void ExitAsksForEachUnsavedWindow()
    {
        string asked = null;
        bool kept = false, stayed = false, closed = false;
        Ui.Run(() =>
        {
            MainForm main = Ui.StartFresh();
            create(main, "People", people);
            // Cancelling the save dialog of a database without a file cancels the exit too
            Ui.Answer(Ui.Message(DialogResult.Yes, t => { }), Ui.ChooseFile(null));
            Ui.Click(main, "msItemExit");
            kept = main.Visible;
            // Cancel at the prompt itself also keeps the program running.
            Ui.Answer(Ui.Message(DialogResult.Cancel, t => asked = t));
            Ui.Click(main, "msItemExit");
            stayed = main.Visible;
            // No closes without saving and the main window is disposed.
            Ui.Answer(Ui.Message(DialogResult.No, t => { }));
            Ui.Click(main, "msItemExit");
            closed = main.IsDisposed;
        });
        Assert.Equal("Save changes before closing People?", asked);
        Assert.True(kept);
        Assert.True(stayed);
        Assert.True(closed);
    }
}
