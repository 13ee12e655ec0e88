/*
 * Fills the About dialog's title and labels from the application's product name and version, with
 * fixed text when the name is empty; OK closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PersonalOrganizer.Sub_Forms
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();

            string name = Application.ProductName;
            if (string.IsNullOrEmpty(name))
                name = "Personal Organizer";

            // The assembly version is used when the product version attribute is absent.
            string version = Application.ProductVersion;
            if (string.IsNullOrEmpty(version))
                version = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            this.Text = "About " + name;
            lbl_ProductName.Text = name;
            lbl_Version.Text = "Version " + version;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally and hands OK back to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
