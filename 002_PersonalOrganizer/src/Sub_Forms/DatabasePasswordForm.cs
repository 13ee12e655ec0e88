using System;
using System.Drawing;
using System.Windows.Forms;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// Sets, changes or removes the password of a database. When the database already has a
    /// password it must be entered first. An empty new password removes the password.
    /// </summary>
    public partial class DatabasePasswordForm : Form
    {
        private string currentPassword;
        private string newPassword = "";

        public DatabasePasswordForm(string current)
        {
            InitializeComponent();
            currentPassword = current == null ? "" : current;

            if (currentPassword == "")
            {
                // Without a current password the first row is not needed: hide it and move the
                // rest of the dialog up.
                this.Text = "Set Database Password";
                int offset = tBoxNewPassword.Top - tBoxCurrentPassword.Top;
                lblCurrentPassword.Visible = false;
                tBoxCurrentPassword.Visible = false;
                foreach (Control control in this.Controls)
                {
                    if (control != lblCurrentPassword && control != tBoxCurrentPassword)
                        control.Top -= offset;
                }
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height - offset);
            }
            else
            {
                this.Text = "Change Database Password";
            }
        }

        /// <summary>
        /// The password chosen in the dialog; "" means the database has no password.
        /// </summary>
        public string NewPassword
        {
            get { return newPassword; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (currentPassword != "" && tBoxCurrentPassword.Text != currentPassword)
            {
                showError("The current password is not correct.");
                tBoxCurrentPassword.SelectAll();
                tBoxCurrentPassword.Focus();
                return;
            }

            if (tBoxNewPassword.Text != tBoxConfirmPassword.Text)
            {
                showError("The new password and the confirmation do not match.");
                tBoxConfirmPassword.SelectAll();
                tBoxConfirmPassword.Focus();
                return;
            }

            newPassword = tBoxNewPassword.Text;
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
    }
}
