/*
 * Contains xUnit tests for the ciDatabase library. Most tests build a small database, usually from
 * Sample. They push it through saving and loading, templates, CSV export and import, row sorting
 * or column editing, then check the result. The last two tests cover the rule evaluator and the
 * regular-expression helpers. Files get unique names in the temp folder and are deleted inside
 * each test. AssertInStep is the shared invariant: the Column list and the DataTable columns agree
 * in count, name and order, and each Position equals its index.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ciDatabase;
using Xunit;

public class CiDatabaseTests
{
    static string TempFile(string ext)
    {
        // The "N" format gives 32 hex digits with no dashes. This keeps repeated or parallel runs
        // from sharing a file.
        return Path.Combine(Path.GetTempPath(), "cidb_" + Guid.NewGuid().ToString("N") + ext);
    }

    static Column Col(string name, Column.DataType type)
    {
        return new Column { Name = name, ColumnType = type };
    }

    /// <summary>
    /// The three rows cover the edge cases. The first has a picture and a two-line memo, the second
    /// a null picture and an empty memo, and the third an empty Age and null picture and memo. Age
    /// sets every non-default column property so a round trip can check each one. "alice" is
    /// lower-case for the case-insensitive sort test.
    /// </summary>
    static Database Sample()
    {
        Database db = new Database("Contacts");
        db.AddColumn(Col("Name", Column.DataType.Text));
        db.AddColumn(new Column { Name = "Age", ColumnType = Column.DataType.Number, DefaultValue = "18", ValidationRule = "X > 0", Required = true, IncludeInReport = true, SortForPrinting = true, GridColumnWidth = 77 });
        db.AddColumn(Col("Born", Column.DataType.Date));
        db.AddColumn(Col("Photo", Column.DataType.Picture));
        db.AddColumn(Col("Notes", Column.DataType.Memo));
        Bitmap bmp = new Bitmap(4, 3);
        bmp.SetPixel(1, 2, Color.Red);
        // Values line up with the five columns in order. Age goes in as text, so "9" ranks below
        // "10" only if sorting parses it as a number.
        db.Table.Rows.Add("Bob", "9", "2001-05-03", bmp, "line 1\nline 2");
        db.Table.Rows.Add("alice", "10", "1999-12-31", null, "");
        db.Table.Rows.Add("Carl", "", "2010-01-01", null, null);
        return db;
    }

    static void AssertInStep(Database db)
    {
        Assert.Equal(db.Columns.Count, db.Table.Columns.Count);
        for (int i = 0; i < db.Columns.Count; i++)
        {
            Assert.Equal(db.Columns[i].Name, db.Table.Columns[i].ColumnName);
            Assert.Equal(i, db.Columns[i].Position);
        }
    }

    /// <summary>
    /// A null password selects the one-argument overload, so one helper serves both plain and
    /// encrypted files. A failed load fails the test here.
    /// </summary>
    static Database Reload(string path, string password)
    {
        Database db = new Database("test");
        Storage storage = Database.LoadFileIntoStorage(path);
        Assert.True(password == null ? db.LoadStorageIntoDatabase(storage) : db.LoadStorageIntoDatabase(storage, password));
        return db;
    }

    // ---- file storage ----

    [Fact]
    public void SaveAndLoadKeepColumnsRowsPicturesAndMemos()
    {
        string path = TempFile(".cdb");
        Database db = Sample();
        db.Save(path);
        Assert.Equal(path, db.FilePath);
        Database back = Reload(path, null);
        File.Delete(path);

        Assert.Equal("Contacts", back.DatabaseName);
        Assert.Equal(db.Columns.Select(c => c.Name), back.Columns.Select(c => c.Name));
        Column age = back.Columns[1];
        Assert.Equal(Column.DataType.Number, age.ColumnType);
        Assert.Equal("18", age.DefaultValue);
        Assert.Equal("X > 0", age.ValidationRule);
        Assert.True(age.Required && age.IncludeInReport && age.SortForPrinting);
        Assert.Equal(77, age.GridColumnWidth);
        // Sample never sets PrintPosition, yet Age reads back 1, its index.
        Assert.Equal(1, age.PrintPosition);
        Assert.Equal(3, back.Table.Rows.Count);
        Bitmap pic = Assert.IsType<Bitmap>(back.Table.Rows[0][3]);
        Assert.Equal(new Size(4, 3), pic.Size);
        Assert.Equal(Color.Red.ToArgb(), pic.GetPixel(1, 2).ToArgb());
        // A null picture comes back as DBNull, not as an empty image.
        Assert.Equal(DBNull.Value, back.Table.Rows[1][3]);
        Assert.Equal("line 1\nline 2", back.Table.Rows[0][4]);
        Assert.Equal("alice", back.Table.Rows[1][0]);
        AssertInStep(back);
    }

    [Fact]
    public void UnencryptedFileIsNotMarkedEncrypted()
    {
        string path = TempFile(".cdb");
        Sample().Save(path);
        Assert.False(Database.LoadFileIntoStorage(path).Encrypted);
        File.Delete(path);
    }

    [Fact]
    public void PasswordProtectedFileNeedsTheRightPassword()
    {
        string path = TempFile(".cdb");
        Database db = Sample();
        db.Password = "s3cret";
        db.Save(path);
        // The file read as text must not contain a row value, which shows rows are not written in
        // plain form.
        Assert.DoesNotContain("alice", File.ReadAllText(path));
        Storage storage = Database.LoadFileIntoStorage(path);
        Assert.True(storage.Encrypted);

        Database target = new Database("test");
        // A wrong password and no password both fail on the same storage, and the right one still
        // succeeds afterwards.
        Assert.False(target.LoadStorageIntoDatabase(storage, "wrong"));
        Assert.False(target.LoadStorageIntoDatabase(storage));
        Assert.True(target.LoadStorageIntoDatabase(storage, "s3cret"));
        // The password stays on the loaded database, which is why the later Save writes an
        // encrypted file again.
        Assert.Equal("s3cret", target.Password);
        Assert.Equal(3, target.Table.Rows.Count);

        // the next save stays encrypted
        target.Save(path);
        Assert.True(Database.LoadFileIntoStorage(path).Encrypted);
        File.Delete(path);
    }

    [Fact]
    public void LoadingAFileThatIsNotADatabaseThrows()
    {
        string path = TempFile(".cdb");
        File.WriteAllText(path, "just some text");
        // Only that some exception is thrown is checked, not its type.
        Assert.ThrowsAny<Exception>(() => Database.LoadFileIntoStorage(path));
        File.Delete(path);
    }

    [Fact]
    public void TemplateKeepsColumnsButNoRows()
    {
        string path = TempFile(".cdt");
        new DatabaseTemplate(Sample()).Save(path);
        DatabaseTemplate template = new DatabaseTemplate();
        template.Load(path);
        File.Delete(path);
        // The name and column definitions are copied from the template, but no rows are.
        Database db = new Database(template);
        Assert.Equal("Contacts", db.DatabaseName);
        Assert.Equal(new[] { "Name", "Age", "Born", "Photo", "Notes" }, db.Columns.Select(c => c.Name));
        Assert.Equal(Column.DataType.Picture, db.Columns[3].ColumnType);
        Assert.Equal(0, db.Table.Rows.Count);
        AssertInStep(db);
    }

    // ---- CSV ----

    static readonly string[][] Awkward =
    {
        new[] { "plain", "has, comma", "say \"hi\"" },
        new[] { "two\r\nlines", "", " padded " },
    };

    /// <summary>
    /// The test runs with and without a header row. Without one, import names the columns "Column
    /// 1", "Column 2" and "Column 3".
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void CsvRoundTripKeepsAwkwardFields(bool header)
    {
        Database db = new Database("csv");
        foreach (string name in new[] { "A", "B, b", "C" })
            db.AddColumn(Col(name, Column.DataType.Text));
        foreach (string[] row in Awkward)
            db.Table.Rows.Add(row);
        string csv = TempFile(".csv");
        // This is a working folder for the import. The assertions below require it to exist and
        // hold no files afterwards.
        string temp = Path.Combine(Path.GetTempPath(), "cidb_tmp_" + Guid.NewGuid().ToString("N"));
        ImportExportClass.ciExportToCSV(db, csv, header);
        Database back = ImportExportClass.ciImportCSV("imported", csv, temp, header);
        Assert.True(File.Exists(csv));
        Assert.Empty(Directory.GetFiles(temp));
        File.Delete(csv);
        Directory.Delete(temp);

        // The header name "B, b" contains a comma, so it only comes back intact if the header
        // field is quoted.
        Assert.Equal(header ? new[] { "A", "B, b", "C" } : new[] { "Column 1", "Column 2", "Column 3" }, back.Columns.Select(c => c.Name));
        Assert.All(back.Columns, c => Assert.True(c.ColumnType == Column.DataType.Text && c.IncludeInReport));
        Assert.Equal(new[] { 0, 1, 2 }, back.Columns.Select(c => c.PrintPosition));
        AssertInStep(back);
        Assert.Equal(2, back.Table.Rows.Count);
        for (int r = 0; r < 2; r++)
            Assert.Equal(Awkward[r], back.Table.Rows[r].ItemArray.Select(v => v.ToString()));
    }

    [Fact]
    public void CsvExportLeavesPicturesEmpty()
    {
        string csv = TempFile(".csv");
        ImportExportClass.ciExportToCSV(Sample(), csv, false);
        string first = File.ReadAllText(csv).Split('\n')[0];
        File.Delete(csv);
        Assert.StartsWith("Bob,9,2001-05-03,,\"line 1", first);
    }

    // ---- sorting rows ----

    static string[] ColumnValues(Database db, int column)
    {
        return db.Table.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToArray();
    }

    [Fact]
    public void SortsNumbersAsNumbersInTheSameTable()
    {
        Database db = Sample();
        DataTable table = db.Table;
        // Ascending number order puts the empty Age first, then 9, then 10, whereas a string sort
        // would put "10" before "9". Assert.Same shows the rows are reordered in the existing
        // DataTable.
        db.SortDataByColumn(1, true);
        Assert.Same(table, db.Table);
        Assert.Equal(new[] { "", "9", "10" }, ColumnValues(db, 1));
        Assert.Equal(new[] { "Carl", "Bob", "alice" }, ColumnValues(db, 0));
        // Bob moves to index 1 and his bitmap moves with him.
        Assert.IsType<Bitmap>(db.Table.Rows[1][3]);
        db.SortDataByColumn(1, false);
        Assert.Equal(new[] { "10", "9", "" }, ColumnValues(db, 1));
    }

    [Fact]
    public void SortsDatesAsDates()
    {
        Database db = Sample();
        // This mixes an unpadded date into the column. As a date, 2001-5-4 falls after 2001-05-03.
        db.Table.Rows[2][2] = "2001-5-4";
        db.SortDataByColumn(2, true);
        Assert.Equal(new[] { "1999-12-31", "2001-05-03", "2001-5-4" }, ColumnValues(db, 2));
        db.SortDataByColumn(2, false);
        Assert.Equal(new[] { "2001-5-4", "2001-05-03", "1999-12-31" }, ColumnValues(db, 2));
    }

    [Fact]
    public void SortsTextIgnoringCase()
    {
        Database db = Sample();
        // An ordinal sort would put "Bob" and "Carl" before "alice". Ignoring case puts alice
        // first.
        db.SortDataByColumn(0, true);
        Assert.Equal(new[] { "alice", "Bob", "Carl" }, ColumnValues(db, 0));
        db.SortDataByColumn(0, false);
        Assert.Equal(new[] { "Carl", "Bob", "alice" }, ColumnValues(db, 0));
    }

    // ---- column editing ----

    [Fact]
    public void MovingAndRemovingColumnsKeepsTableAndColumnsInStep()
    {
        Database db = Sample();
        // Name and Age swap. MoveColumnUp(4) then lifts Notes above Photo, and RemoveColumn(1)
        // drops Name, leaving Age, Born, Notes, Photo.
        db.MoveColumnDown(0);
        AssertInStep(db);
        Assert.Equal(new[] { "Age", "Name", "Born" }, db.Columns.Take(3).Select(c => c.Name));
        // Row data follows its column by name.
        Assert.Equal("Bob", db.Table.Rows[0]["Name"]);
        db.MoveColumnUp(4);
        AssertInStep(db);
        Assert.Equal("Notes", db.Columns[3].Name);
        db.RemoveColumn(1);
        AssertInStep(db);
        Assert.Equal(new[] { "Age", "Born", "Notes", "Photo" }, db.Columns.Select(c => c.Name));
        // After the removal the positions are compacted, so the next free position equals the
        // column count, 4.
        Assert.Equal(4, db.GetNextPosition());
        db.AddColumn(new Column { Name = "Extra", Position = db.GetNextPosition(), PrintPosition = db.GetNextPrintPosition() });
        AssertInStep(db);
        Assert.Equal("Extra", db.Columns[4].Name);
    }

    [Fact]
    public void SavingColumnChangesRenamesAndRetypesTheTableColumn()
    {
        Database db = Sample();
        // The column to change is picked by Position. Age becomes Years and Float, but its stored
        // "9" is kept and only new rows get the default "1.5". Turning Name into a Picture column
        // drops its text, leaving DBNull.
        db.SaveColumnChanges(new Column { Name = "Years", ColumnType = Column.DataType.Float, Position = 1, PrintPosition = 1, DefaultValue = "1.5" });
        db.SaveColumnChanges(new Column { Name = "Picture", ColumnType = Column.DataType.Picture, Position = 0, PrintPosition = 0 });
        AssertInStep(db);
        Assert.Equal("9", db.Table.Rows[0]["Years"]);
        Assert.Equal(Column.DataType.Float, db.Columns[1].ColumnType);
        Assert.Equal("1.5", db.Table.NewRow()["Years"]);
        Assert.Equal(DBNull.Value, db.Table.Rows[0]["Picture"]);
        Assert.True(db.IsColumnOfTypes(0, Column.DataType.Picture, Column.DataType.Memo));
    }

    [Fact]
    public void CleanUpCompactsPositionsKeepingOrder()
    {
        Database db = new Database("gaps");
        // Positions 7 and 2 leave gaps. Compaction keeps their relative order: A (2) becomes 0 and
        // B (7) becomes 1. Print positions 9 and 3 become A 1 and B 0.
        db.AddColumn(new Column { Name = "B", Position = 7, PrintPosition = 3 });
        db.AddColumn(new Column { Name = "A", Position = 2, PrintPosition = 9 });
        db.CleanUpPositionOrder();
        // SortDatabase reorders the columns by the compacted positions before the invariant is
        // checked.
        db.SortDatabase();
        AssertInStep(db);
        Assert.Equal(new[] { "A", "B" }, db.Columns.Select(c => c.Name));
        Assert.Equal(new[] { 1, 0 }, db.Columns.Select(c => c.PrintPosition));
    }

    // ---- validation helpers ----

    [Fact]
    public void EvaluatesBooleanRules()
    {
        // Comparisons joined by && evaluate to a boolean. An arithmetic result or a bare word
        // throws instead of returning false.
        Assert.True(Evaluator.EvalToBoolean("7 > 5 && 7 < 10"));
        Assert.False(Evaluator.EvalToBoolean("-1.1 > 0 && -1.1 < 100"));
        Assert.ThrowsAny<Exception>(() => Evaluator.EvalToBoolean("5 + 3"));
        Assert.ThrowsAny<Exception>(() => Evaluator.EvalToBoolean("abc"));
    }

    [Fact]
    public void PatternsAcceptGoodAndRejectBadAddresses()
    {
        // Each pattern gets one address that should match and one that should not. A URL without a
        // scheme is rejected.
        Assert.Matches(RegularExpresssions.EmailRegEx, "jane.doe+tag@mail.example.com");
        Assert.DoesNotMatch(RegularExpresssions.EmailRegEx, "jane@@example");
        Assert.Matches(RegularExpresssions.UrlRegEx, "https://www.example.com:8080/a/b?q=1");
        Assert.DoesNotMatch(RegularExpresssions.UrlRegEx, "www.example.com/no scheme");
        Assert.True(RegularExpresssions.RegExIsValid("^[a-z]+$"));
        // An unbalanced pattern makes RegExIsValid return false rather than throw.
        Assert.False(RegularExpresssions.RegExIsValid("([a-z"));
    }
}
