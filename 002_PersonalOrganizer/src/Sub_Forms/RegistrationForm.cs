/*
 * Shows how many trial days remain and lets the user enter a registration key. If the key is
 * accepted, the shared Registration object is marked registered and the dialog ends with OK.
 * Continue ends it with Cancel and leaves the flag as it was.
 */
using System;
using System.Windows.Forms;
using PersonalOrganizer.Stubs;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class RegistrationForm : Form
    {
        private Registration registration;

        public RegistrationForm(int trialDays, Registration reg)
        {
            InitializeComponent();
            registration = reg;
            // A count of zero or less is treated as expired.
            if (trialDays > 0)
                lblTrial.Text = "You have " + trialDays + " days left in your trial.";
            else
                lblTrial.Text = "Your trial has expired. Please register to continue.";
        }

        //The key is checked by the licence server; Registered is set only when it accepts it
        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (LicenceServer.Register(tBoxKey.Text.Trim()))
            {
                registration.Registered = true;
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open after a refusal, so the user can try again or continue.
                MessageBox.Show("The registration key was refused.", "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
