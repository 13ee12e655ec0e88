/*
 * Edits a Settings object through a form. The constructor copies each setting into a text box or
 * check box. The OK handler first checks the two required fields, then copies the trimmed text and
 * check states back and sets DialogResult to OK. Cancel only sets DialogResult.
 */
using System;
using System.Windows.Forms;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// The object passed to the constructor. Only btnOK_Click writes to it.
        /// </summary>
        private Settings settings;

        /// <summary>
        /// The controls are loaded from the given settings. Only OK writes them back, to the same
        /// object; Cancel leaves it untouched.
        /// </summary>
        public SettingsForm(Settings settings)
        {
            InitializeComponent();
            this.settings = settings;

            // The controls exist only after InitializeComponent has run, so loading has to come
            // after it.
            tBox_SmtpServer.Text = settings.SmtpServer;
            tBox_EmailAddress.Text = settings.EmailAddress;
            tBox_DisplayName.Text = settings.EmailDisplayName;
            tBox_ImportedName.Text = settings.ImportedDatabaseName;
            tBox_SaveFolder.Text = settings.SaveFolder;
            chBox_ShowSplash.Checked = settings.ShowSplashScreen;
            chBox_FirstRowNames.Checked = settings.UseFirstRowAsColumnNames;
            chBox_Logging.Checked = settings.LoggingOn;
        }

        private void btn_Browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Choose the folder where databases are saved";
                folderDialog.SelectedPath = tBox_SaveFolder.Text;
                // The current text seeds the folder dialog, and the box is replaced only when the
                // dialog returns OK. Cancelling the folder dialog keeps whatever was typed.
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                    tBox_SaveFolder.Text = folderDialog.SelectedPath;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The check runs after trimming, so a name made only of spaces, such as "   ", is
            // rejected as well. The handler returns before anything is written back, so a failed
            // check changes no setting.
            if (tBox_ImportedName.Text.Trim() == "")
            {
                MessageBox.Show("The imported database name cannot be empty.", "Settings",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tBox_ImportedName.Focus();
                return;
            }

            // Both checks run before any assignment, so the settings object is updated either in
            // full or not at all.
            if (tBox_SaveFolder.Text.Trim() == "")
            {
                MessageBox.Show("The save folder cannot be empty.", "Settings",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                tBox_SaveFolder.Focus();
                return;
            }

            // The SMTP server, address and display name are stored trimmed but may be empty. Only
            // the two fields above are checked.
            settings.SmtpServer = tBox_SmtpServer.Text.Trim();
            settings.EmailAddress = tBox_EmailAddress.Text.Trim();
            settings.EmailDisplayName = tBox_DisplayName.Text.Trim();
            settings.ImportedDatabaseName = tBox_ImportedName.Text.Trim();
            settings.SaveFolder = tBox_SaveFolder.Text.Trim();
            settings.ShowSplashScreen = chBox_ShowSplash.Checked;
            settings.UseFirstRowAsColumnNames = chBox_FirstRowNames.Checked;
            settings.LoggingOn = chBox_Logging.Checked;

            // This is set only after every value has been copied back, so a caller that sees OK
            // reads the updated object.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
