using System;
using System.Windows.Forms;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// Asks for the password of an encrypted database while it is being opened.
    /// </summary>
    public partial class EnterPasswordForm : Form
    {
        public EnterPasswordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The password typed by the user.
        /// </summary>
        public string Password
        {
            get { return tBoxPassword.Text; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
