using System;
using System.Windows.Forms;

namespace PersonalOrganizer.Sub_Forms
{
    /// <summary>
    /// The startup screen. It is shown with ShowDialog(owner) and reaches the program through
    /// its Owner, the MainForm.
    /// </summary>
    public partial class SplashForm : Form
    {
        private const string exampleDatabase = "Contacts Example.cdb";

        public SplashForm()
        {
            InitializeComponent();
        }

        private MainForm Main
        {
            get { return (MainForm)Owner; }
        }

        private void SplashForm_Load(object sender, EventArgs e)
        {
            chBoxShowAtStartup.DataBindings.Add("Checked", Main.MainSettings, "ShowSplashScreen", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        //The startup screen is hidden first, so the chosen database opens over the main window
        private void btnNewDatabase_Click(object sender, EventArgs e)
        {
            Hide();
            Main.CreateNewDB();
            Close();
        }

        private void btnOpenDatabase_Click(object sender, EventArgs e)
        {
            Hide();
            Main.OpenExistingDB();
            Close();
        }

        private void btnOpenExample_Click(object sender, EventArgs e)
        {
            Hide();
            Main.OpenExample(exampleDatabase);
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
