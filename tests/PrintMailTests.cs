/*
 * Checks print preview and e-mail sending on databases built in code. The preview needs a printer
 * and the mail test runs a local SMTP server on port 25. database reads its arguments in groups of
 * four per column: name, type, report flag and print position. waitFor pumps the message loop
 * until a condition holds or twenty seconds pass, since the page count and the received mails are
 * only checked once it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ciDatabase;
using netDumbster.smtp;
using PersonalOrganizer;
using PersonalOrganizer.Sub_Forms;
using Xunit;

// P11 print preview (needs a printer: CUPS with a PDF queue) and P12 e-mails (a local SMTP server)
[Collection("Program")]
public class PrintMailTests
{
    static Database database(params object[] columns)
    {
        Database db = new Database("People");
        for (int i = 0; i < columns.Length; i += 4)
            db.AddColumn(new Column { Name = (string)columns[i], ColumnType = (Column.DataType)columns[i + 1],
                IncludeInReport = (bool)columns[i + 2], PrintPosition = (int)columns[i + 3] });
        return db;
    }

    static void waitFor(Func<bool> done)
    {
        for (DateTime end = DateTime.Now.AddSeconds(20); !done() && DateTime.Now < end; )
            Application.DoEvents();
    }

    [Fact]
    public void PreviewPrintsReportColumnsInPrintOrderOnTwoPages()
    {
        Database db = database("Name", Column.DataType.Text, true, 1, "Phone", Column.DataType.Text, false, 0,
            "City", Column.DataType.Text, true, 3, "Notes", Column.DataType.Memo, true, 2, "Email", Column.DataType.Email, true, 0);
        // Sixty rows fill more than one page, and the label is expected to read two pages.
        for (int i = 0; i < 60; i++)
            db.Table.Rows.Add("Person " + i, "555-" + i, "Town", "", "p" + i + "@example.com");
        string page = null;
        string[] columns = null;
        Ui.Run(() =>
        {
            PrintPreviewForm preview = new PrintPreviewForm(db);
            preview.Show();
            ToolStripLabel label = Ui.Get<ToolStripLabel>(preview, "tsLbl_Page");
            waitFor(() => label.Text.Contains(" of "));
            page = label.Text;
            // printColumns is the form's list of columns to print. Phone is left out by its report
            // flag, and the rest are ordered by print position (Email 0, Name 1, City 3). Notes, a
            // memo at position 2, is not among them.
            columns = Ui.Get<List<Column>>(preview, "printColumns").Select(c => c.Name).ToArray();
            preview.Close();
        });
        Assert.Equal("Page 1 of 2", page);
        Assert.Equal(new[] { "Email", "Name", "City" }, columns);
    }

    [Fact]
    public void SendsOneMailPerAddressThroughTheSettingsServer()
    {
        Database db = database("Name", Column.DataType.Text, true, 0, "Email", Column.DataType.Email, true, 1);
        // The empty address gets no mail, so three messages are expected.
        foreach (string address in new[] { "ann@example.com", "", "bob@example.com", "cy@example.com" })
            db.Table.Rows.Add("x", address);
        Settings settings = new Settings { SmtpServer = "localhost", EmailAddress = "me@example.com", EmailDisplayName = "Me" };
        string text = null;
        // The SMTP server listens on port 25 of localhost, the server named in settings.
        using (SimpleSmtpServer server = SimpleSmtpServer.Start(25))
        {
            Ui.Run(() =>
            {
                SendEmailForm form = new SendEmailForm(db, settings);
                form.Show();
                Ui.Get<TextBox>(form, "tBox_Subject").Text = "Meeting";
                Ui.Get<TextBox>(form, "tBox_Message").Text = "See you at nine.";
                Ui.Answer(Ui.Message(DialogResult.OK, t => text = t));
                Ui.Click(form, "btnSend");
                waitFor(() => server.ReceivedEmailCount == 3);
            });
            SmtpMessage[] mails = server.ReceivedEmail;
            Assert.Equal("3 email(s) sent.", text);
            // Addresses are sorted first because the order of arrival is not asserted.
            Assert.Equal(new[] { "ann@example.com", "bob@example.com", "cy@example.com" },
                mails.Select(m => m.ToAddresses.Single().Address).OrderBy(a => a));
            Assert.All(mails, m => Assert.Equal("Meeting", m.Headers["Subject"]));
            Assert.All(mails, m => Assert.Equal("me@example.com", m.FromAddress.Address));
        }
    }
}
