/*
 * Sends one subject and message to every address in a database's e-mail column, through the SMTP
 * server named in the settings. The constructor fills the combo box with the database's Email-type
 * columns and selects the first. Send runs sendEmails, which checks the settings and the chosen
 * column and then sends row by row. The dialog ends with OK only when that whole pass finishes;
 * Close ends it with Cancel without sending anything.
 */
using System;
using System.Data;
using System.Net.Mail;
using System.Windows.Forms;
using ciDatabase;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class SendEmailForm : Form
    {
        private Database database;
        private Settings settings;

        public SendEmailForm(Database db, Settings settings)
        {
            InitializeComponent();
            database = db;
            this.settings = settings;
            this.Text = "Send E-mail - " + db.DatabaseName;

            // The items are Column objects, so SelectedItem can be cast straight back to a Column
            // in sendEmails.
            foreach (Column col in database.Columns)
            {
                if (col.ColumnType == Column.DataType.Email)
                    cmBox_EmailColumn.Items.Add(col);
            }
            // With no e-mail column nothing is selected, and sendEmails reports that instead of
            // sending.
            if (cmBox_EmailColumn.Items.Count > 0)
                cmBox_EmailColumn.SelectedIndex = 0;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A false result keeps the dialog open, and the reason has already been shown.
            if (sendEmails())
                this.DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Sends one message to every row with an address in the chosen e-mail column, then shows
        /// how many were sent. Returns false, having shown why, when the settings or the database
        /// do not allow sending or when sending stopped with an error.
        /// </summary>
        private bool sendEmails()
        {
            // IsNullOrEmpty is checked first so that Trim is never called on null; a value of only
            // whitespace also counts as unset.
            if (string.IsNullOrEmpty(settings.SmtpServer) || settings.SmtpServer.Trim() == "")
            {
                showError("No SMTP server is set. Enter one in the settings first.");
                return false;
            }
            if (string.IsNullOrEmpty(settings.EmailAddress) || settings.EmailAddress.Trim() == "")
            {
                showError("No sender e-mail address is set. Enter one in the settings first.");
                return false;
            }
            Column emailColumn = cmBox_EmailColumn.SelectedItem as Column;
            if (emailColumn == null)
            {
                showError("This database has no e-mail column.");
                return false;
            }

            MailAddress from;
            try
            {
                // The sender is built once, before the loop, so a bad sender address stops the run
                // before any message goes out.
                from = new MailAddress(settings.EmailAddress.Trim(), settings.EmailDisplayName);
            }
            catch (FormatException)
            {
                showError("The sender e-mail address in the settings is not valid.");
                return false;
            }

            // Cells are read by this position, which assumes database.Columns is in the same order
            // as the table's columns.
            int columnIndex = database.Columns.IndexOf(emailColumn);
            int sent = 0;
            int skipped = 0;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (SmtpClient client = new SmtpClient(settings.SmtpServer.Trim()))
                {
                    foreach (DataRow row in database.Table.Rows)
                    {
                        // Reading a deleted row's values throws, so these rows are passed over.
                        if (row.RowState == DataRowState.Deleted)
                            continue;
                        // Convert.ToString turns DBNull into an empty string, so empty cells are
                        // dropped by the blank check and are not counted as skipped.
                        string address = Convert.ToString(row[columnIndex]).Trim();
                        if (address == "")
                            continue;

                        MailAddress to;
                        try
                        {
                            to = new MailAddress(address);
                        }
                        catch (FormatException)
                        {
                            skipped++;
                            continue;
                        }

                        using (MailMessage message = new MailMessage(from, to))
                        {
                            message.Subject = tBox_Subject.Text;
                            message.Body = tBox_Message.Text;
                            // If this throws, control jumps to the catch below and the remaining
                            // rows are abandoned; messages already sent stay sent.
                            client.Send(message);
                        }
                        sent++;
                    }
                }
            }
            catch (Exception ex)
            {
                // SmtpException covers refused connections and rejected messages.
                Cursor = Cursors.Default;
                // For example, if the server rejects the fourth message, sent is 3 and that is the
                // count reported.
                showError("Sending stopped: " + ex.Message + Environment.NewLine +
                    sent + " email(s) sent before the failure.");
                return false;
            }
            Cursor = Cursors.Default;

            // For example, 5 sent and 2 malformed addresses give two lines: the sent count, then
            // the skipped count.
            string result = sent + " email(s) sent.";
            if (skipped > 0)
                result += Environment.NewLine + skipped + " address(es) were not valid and were skipped.";
            MessageBox.Show(result, "Send E-mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private void showError(string message)
        {
            MessageBox.Show(message, "Send E-mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
