/*
 * Runs the organizer's MDI main window: each open database lives in a DatabaseForm child, and the
 * menu and toolbar commands act on whichever child is active. On load, settings are read from an
 * XML file beside the executable, or written fresh, and then the toolbar and recent-file menu are
 * built. When the window is first shown, the registration state decides whether a trial dialog
 * appears and whether the application exits; after that the splash screen may show. Commands that
 * read grid contents call commitDataGrid first so pending cell edits reach the database. Settings
 * changes are written to disk as soon as they are made.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Logging;
using ciDatabase;
using PersonalOrganizer.Sub_Forms;

namespace PersonalOrganizer
{
    public class MainForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private ToolStrip MainToolStrip;
        private ToolStripButton tsBtnNew;
        private ToolStripButton tsBtnLoad;
        private ToolStripButton tsBtnSave;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripButton tsBtnEditDatabase;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsBtnEmail;
        private ToolStripSeparator toolStripSeparator2;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem msItemNewDatabase;
        private ToolStripMenuItem msItemOpenDatabase;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem msItemRecentFiles;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem msItemExit;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem msItemSaveDatabase;
        private ToolStripButton tsBtnPassword;
        private ToolStripMenuItem msItemNewDatabaseFromTemplate;
        private ToolStripMenuItem msItemSaveTemplate;
        private ToolStripMenuItem msItemSaveDatabaseAs;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton tsBtnPrint;
        private ToolStripMenuItem msItemImportCsvFile;
        private ToolStripMenuItem msItemExportDatabase;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem editSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem sendEmailsToolStripMenuItem;
        private ToolStripMenuItem setDatabasePasswordToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem msItemSortDatabase;
        private ToolStripMenuItem showStartupScreenToolStripMenuItem;
        private ToolStripButton tsBtnHelp;
        private ToolStripButton tsBtnShowSplashScreen;
        private ToolStripMenuItem msItemHelp;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem aboutPersonalOrganizerToolStripMenuItem;
        private ToolStripMenuItem onlineHelpAndSupportToolStripMenuItem;

        /// <summary>
        /// Settings live as XML in the startup folder; MainForm_Load reads this file and every
        /// settings change in this form saves back to it.
        /// </summary>
        private string settingsFile = Application.StartupPath + "\\settings.xml";
        /// <summary>
        /// Registration state is read and written by Registration.Load and Registration.Save, which
        /// get regFileKey as their second argument each time.
        /// </summary>
        private string registrationFile = Application.StartupPath + "\\ciDatabase.dat";
        /// <summary>
        /// Lines are appended here only while MainSettings.LoggingOn is true; see WriteToLog.
        /// </summary>
        private string logFile = Application.StartupPath + "\\log.txt";
        private string regFileKey = "REGISTRATION_FILE_KEY_PLACEHOLDER";
        private ToolStripButton tsBtnSearchDatabase;
        private const int defaultControlHeight = 250;

        /// <summary>
        /// Null until MainForm_Load runs; WriteToLog and every handler that reads settings
        /// dereference it, so none of them can run before Load.
        /// </summary>
        public Settings MainSettings;
        private ToolStripMenuItem seachDatabaseToolStripMenuItem;
        private ToolStripMenuItem clearSearchResultsToolStripMenuItem;
        private ToolStripButton tsBtnClearSearchResults;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;

        /// <summary>
        /// Only builds the controls; settings come later in the Load event and registration in the
        /// Shown event.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit Dispose (disposing true); base.Dispose
            // then disposes the form and its controls.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.MainToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsBtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsBtnLoad = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnEditDatabase = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPassword = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnEmail = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnHelp = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSearchDatabase = new System.Windows.Forms.ToolStripButton();
            this.tsBtnClearSearchResults = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnShowSplashScreen = new System.Windows.Forms.ToolStripButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemNewDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemNewDatabaseFromTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.msItemOpenDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.msItemRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.msItemImportCsvFile = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemExportDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.msItemSaveDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemSaveDatabaseAs = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemSaveTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.editSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.msItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendEmailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setDatabasePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemSortDatabase = new System.Windows.Forms.ToolStripMenuItem();
            this.showStartupScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.seachDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSearchResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.msItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineHelpAndSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutPersonalOrganizerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.MainToolStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnNew,
            this.tsBtnLoad,
            this.tsBtnSave,
            this.toolStripSeparator1,
            this.tsBtnEditDatabase,
            this.tsBtnPassword,
            this.toolStripSeparator2,
            this.tsBtnEmail,
            this.tsBtnPrint,
            this.toolStripSeparator7,
            this.tsBtnHelp,
            this.tsBtnSearchDatabase,
            this.tsBtnClearSearchResults,
            this.toolStripSeparator11,
            this.tsBtnShowSplashScreen});
            this.MainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Size = new System.Drawing.Size(1003, 25);
            this.MainToolStrip.TabIndex = 1;
            // 
            // tsBtnNew
            // 
            this.tsBtnNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnNew.Image = global::PersonalOrganizer.Properties.Resources.new_doc;
            this.tsBtnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnNew.Name = "tsBtnNew";
            this.tsBtnNew.Size = new System.Drawing.Size(23, 22);
            this.tsBtnNew.Text = "New Database";
            this.tsBtnNew.Click += new System.EventHandler(this.newDatabaseMenuItem_Click);
            // 
            // tsBtnLoad
            // 
            this.tsBtnLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnLoad.Image = global::PersonalOrganizer.Properties.Resources.open_doc;
            this.tsBtnLoad.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnLoad.Name = "tsBtnLoad";
            this.tsBtnLoad.Size = new System.Drawing.Size(23, 22);
            this.tsBtnLoad.Text = "Open Database";
            this.tsBtnLoad.ToolTipText = "Load";
            this.tsBtnLoad.Click += new System.EventHandler(this.openDatabaseMenuItem_Click);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSave.Image = global::PersonalOrganizer.Properties.Resources.save;
            this.tsBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSave.Text = "Save Database";
            this.tsBtnSave.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnEditDatabase
            // 
            this.tsBtnEditDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditDatabase.Image = global::PersonalOrganizer.Properties.Resources.edit;
            this.tsBtnEditDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditDatabase.Name = "tsBtnEditDatabase";
            this.tsBtnEditDatabase.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEditDatabase.Text = "Edit Database";
            this.tsBtnEditDatabase.Click += new System.EventHandler(this.editDatabaseMenuItem_Click);
            // 
            // tsBtnPassword
            // 
            this.tsBtnPassword.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPassword.Image = global::PersonalOrganizer.Properties.Resources.Unlock;
            this.tsBtnPassword.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPassword.Name = "tsBtnPassword";
            this.tsBtnPassword.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPassword.Text = "Set Database Password";
            this.tsBtnPassword.Click += new System.EventHandler(this.passwordMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnEmail
            // 
            this.tsBtnEmail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEmail.Image = global::PersonalOrganizer.Properties.Resources.mail;
            this.tsBtnEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEmail.Name = "tsBtnEmail";
            this.tsBtnEmail.Size = new System.Drawing.Size(23, 22);
            this.tsBtnEmail.Text = "Send Email Tool";
            this.tsBtnEmail.Click += new System.EventHandler(this.sendEmailMenuItem_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = global::PersonalOrganizer.Properties.Resources.PrintHS;
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.tsBtnPrint.Text = "Print Database";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnHelp
            // 
            this.tsBtnHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnHelp.Image = global::PersonalOrganizer.Properties.Resources.Help;
            this.tsBtnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnHelp.Name = "tsBtnHelp";
            this.tsBtnHelp.Size = new System.Drawing.Size(23, 22);
            this.tsBtnHelp.Text = "Help";
            this.tsBtnHelp.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // tsBtnSearchDatabase
            // 
            this.tsBtnSearchDatabase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSearchDatabase.Image = global::PersonalOrganizer.Properties.Resources.zoom;
            this.tsBtnSearchDatabase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSearchDatabase.Name = "tsBtnSearchDatabase";
            this.tsBtnSearchDatabase.Size = new System.Drawing.Size(23, 22);
            this.tsBtnSearchDatabase.Text = "Search Database";
            this.tsBtnSearchDatabase.Click += new System.EventHandler(this.tsBtnSearchDatabase_Click);
            // 
            // tsBtnClearSearchResults
            // 
            this.tsBtnClearSearchResults.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnClearSearchResults.Image = global::PersonalOrganizer.Properties.Resources.erase;
            this.tsBtnClearSearchResults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnClearSearchResults.Name = "tsBtnClearSearchResults";
            this.tsBtnClearSearchResults.Size = new System.Drawing.Size(23, 22);
            this.tsBtnClearSearchResults.Text = "Clear Search Results";
            this.tsBtnClearSearchResults.Click += new System.EventHandler(this.tsBtnClearSearchResults_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // tsBtnShowSplashScreen
            // 
            this.tsBtnShowSplashScreen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnShowSplashScreen.Image = global::PersonalOrganizer.Properties.Resources.compareversionsHS;
            this.tsBtnShowSplashScreen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnShowSplashScreen.Name = "tsBtnShowSplashScreen";
            this.tsBtnShowSplashScreen.Size = new System.Drawing.Size(23, 22);
            this.tsBtnShowSplashScreen.Text = "Show Splash Screen";
            this.tsBtnShowSplashScreen.Click += new System.EventHandler(this.ShowSplashScreenMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Cyber Organizer files|*.cdb";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Cyber Organizer files|*.cdb|All files|*.*";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.msItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1003, 24);
            this.menuStrip1.TabIndex = 3;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msItemNewDatabase,
            this.msItemNewDatabaseFromTemplate,
            this.toolStripSeparator4,
            this.msItemOpenDatabase,
            this.toolStripSeparator6,
            this.msItemRecentFiles,
            this.toolStripSeparator3,
            this.msItemImportCsvFile,
            this.msItemExportDatabase,
            this.toolStripSeparator8,
            this.printToolStripMenuItem,
            this.toolStripSeparator10,
            this.msItemSaveDatabase,
            this.msItemSaveDatabaseAs,
            this.msItemSaveTemplate,
            this.toolStripSeparator5,
            this.editSettingsToolStripMenuItem,
            this.toolStripSeparator9,
            this.msItemExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // msItemNewDatabase
            // 
            this.msItemNewDatabase.Image = global::PersonalOrganizer.Properties.Resources.new_doc;
            this.msItemNewDatabase.Name = "msItemNewDatabase";
            this.msItemNewDatabase.Size = new System.Drawing.Size(239, 22);
            this.msItemNewDatabase.Text = "New Database...";
            this.msItemNewDatabase.Click += new System.EventHandler(this.newDatabaseMenuItem_Click);
            // 
            // msItemNewDatabaseFromTemplate
            // 
            this.msItemNewDatabaseFromTemplate.Name = "msItemNewDatabaseFromTemplate";
            this.msItemNewDatabaseFromTemplate.Size = new System.Drawing.Size(239, 22);
            this.msItemNewDatabaseFromTemplate.Text = "New Database from Template...";
            this.msItemNewDatabaseFromTemplate.Click += new System.EventHandler(this.newDatabaseFromTemplateMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // msItemOpenDatabase
            // 
            this.msItemOpenDatabase.Image = global::PersonalOrganizer.Properties.Resources.open_doc;
            this.msItemOpenDatabase.Name = "msItemOpenDatabase";
            this.msItemOpenDatabase.Size = new System.Drawing.Size(239, 22);
            this.msItemOpenDatabase.Text = "Open...";
            this.msItemOpenDatabase.Click += new System.EventHandler(this.openDatabaseMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(236, 6);
            // 
            // msItemRecentFiles
            // 
            this.msItemRecentFiles.Name = "msItemRecentFiles";
            this.msItemRecentFiles.Size = new System.Drawing.Size(239, 22);
            this.msItemRecentFiles.Text = "Recent Files";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // msItemImportCsvFile
            // 
            this.msItemImportCsvFile.Name = "msItemImportCsvFile";
            this.msItemImportCsvFile.Size = new System.Drawing.Size(239, 22);
            this.msItemImportCsvFile.Text = "Import from CSV File...";
            this.msItemImportCsvFile.Click += new System.EventHandler(this.msItemImportCsvFile_Click);
            // 
            // msItemExportDatabase
            // 
            this.msItemExportDatabase.Name = "msItemExportDatabase";
            this.msItemExportDatabase.Size = new System.Drawing.Size(239, 22);
            this.msItemExportDatabase.Text = "Export to CSV File...";
            this.msItemExportDatabase.Click += new System.EventHandler(this.msItemExportDatabase_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(236, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Image = global::PersonalOrganizer.Properties.Resources.PrintHS;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(236, 6);
            // 
            // msItemSaveDatabase
            // 
            this.msItemSaveDatabase.Image = global::PersonalOrganizer.Properties.Resources.save;
            this.msItemSaveDatabase.Name = "msItemSaveDatabase";
            this.msItemSaveDatabase.Size = new System.Drawing.Size(239, 22);
            this.msItemSaveDatabase.Text = "Save";
            this.msItemSaveDatabase.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // msItemSaveDatabaseAs
            // 
            this.msItemSaveDatabaseAs.Name = "msItemSaveDatabaseAs";
            this.msItemSaveDatabaseAs.Size = new System.Drawing.Size(239, 22);
            this.msItemSaveDatabaseAs.Text = "Save As...";
            this.msItemSaveDatabaseAs.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // msItemSaveTemplate
            // 
            this.msItemSaveTemplate.Name = "msItemSaveTemplate";
            this.msItemSaveTemplate.Size = new System.Drawing.Size(239, 22);
            this.msItemSaveTemplate.Text = "Save As Template...";
            this.msItemSaveTemplate.Click += new System.EventHandler(this.saveAsTemplateMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // editSettingsToolStripMenuItem
            // 
            this.editSettingsToolStripMenuItem.Name = "editSettingsToolStripMenuItem";
            this.editSettingsToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.editSettingsToolStripMenuItem.Text = "Edit Settings";
            this.editSettingsToolStripMenuItem.Click += new System.EventHandler(this.editSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(236, 6);
            // 
            // msItemExit
            // 
            this.msItemExit.Name = "msItemExit";
            this.msItemExit.Size = new System.Drawing.Size(239, 22);
            this.msItemExit.Text = "Exit";
            this.msItemExit.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendEmailsToolStripMenuItem,
            this.setDatabasePasswordToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // sendEmailsToolStripMenuItem
            // 
            this.sendEmailsToolStripMenuItem.Image = global::PersonalOrganizer.Properties.Resources.mail;
            this.sendEmailsToolStripMenuItem.Name = "sendEmailsToolStripMenuItem";
            this.sendEmailsToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.sendEmailsToolStripMenuItem.Text = "Send Emails";
            this.sendEmailsToolStripMenuItem.Click += new System.EventHandler(this.sendEmailMenuItem_Click);
            // 
            // setDatabasePasswordToolStripMenuItem
            // 
            this.setDatabasePasswordToolStripMenuItem.Image = global::PersonalOrganizer.Properties.Resources.Lock;
            this.setDatabasePasswordToolStripMenuItem.Name = "setDatabasePasswordToolStripMenuItem";
            this.setDatabasePasswordToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.setDatabasePasswordToolStripMenuItem.Text = "Set Database Password";
            this.setDatabasePasswordToolStripMenuItem.Click += new System.EventHandler(this.passwordMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.msItemSortDatabase,
            this.toolStripSeparator12,
            this.seachDatabaseToolStripMenuItem,
            this.clearSearchResultsToolStripMenuItem,
            this.toolStripSeparator13,
            this.showStartupScreenToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // msItemSortDatabase
            // 
            this.msItemSortDatabase.Name = "msItemSortDatabase";
            this.msItemSortDatabase.Size = new System.Drawing.Size(184, 22);
            this.msItemSortDatabase.Text = "Sort Database";
            this.msItemSortDatabase.Click += new System.EventHandler(this.msItemSortDatabase_Click);
            // 
            // showStartupScreenToolStripMenuItem
            // 
            this.showStartupScreenToolStripMenuItem.Name = "showStartupScreenToolStripMenuItem";
            this.showStartupScreenToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.showStartupScreenToolStripMenuItem.Text = "Show Splash Screen";
            this.showStartupScreenToolStripMenuItem.Click += new System.EventHandler(this.ShowSplashScreenMenuItem_Click);
            // 
            // seachDatabaseToolStripMenuItem
            // 
            this.seachDatabaseToolStripMenuItem.Name = "seachDatabaseToolStripMenuItem";
            this.seachDatabaseToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.seachDatabaseToolStripMenuItem.Text = "Seach Database";
            this.seachDatabaseToolStripMenuItem.Click += new System.EventHandler(this.tsBtnSearchDatabase_Click);
            // 
            // clearSearchResultsToolStripMenuItem
            // 
            this.clearSearchResultsToolStripMenuItem.Name = "clearSearchResultsToolStripMenuItem";
            this.clearSearchResultsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.clearSearchResultsToolStripMenuItem.Text = "Clear Search Results";
            this.clearSearchResultsToolStripMenuItem.Click += new System.EventHandler(this.tsBtnClearSearchResults_Click);
            // 
            // msItemHelp
            // 
            this.msItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.onlineHelpAndSupportToolStripMenuItem,
            this.aboutPersonalOrganizerToolStripMenuItem});
            this.msItemHelp.Name = "msItemHelp";
            this.msItemHelp.Size = new System.Drawing.Size(40, 20);
            this.msItemHelp.Text = "Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.contentsToolStripMenuItem.Text = "Contents";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
            // 
            // onlineHelpAndSupportToolStripMenuItem
            // 
            this.onlineHelpAndSupportToolStripMenuItem.Name = "onlineHelpAndSupportToolStripMenuItem";
            this.onlineHelpAndSupportToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.onlineHelpAndSupportToolStripMenuItem.Text = "Online Help and Support";
            this.onlineHelpAndSupportToolStripMenuItem.Click += new System.EventHandler(this.onlineHelpAndSupportToolStripMenuItem_Click);
            // 
            // aboutPersonalOrganizerToolStripMenuItem
            // 
            this.aboutPersonalOrganizerToolStripMenuItem.Name = "aboutPersonalOrganizerToolStripMenuItem";
            this.aboutPersonalOrganizerToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.aboutPersonalOrganizerToolStripMenuItem.Text = "About Personal Organizer";
            this.aboutPersonalOrganizerToolStripMenuItem.Click += new System.EventHandler(this.aboutPersonalOrganizerToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(181, 6);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(181, 6);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1003, 686);
            this.Controls.Add(this.MainToolStrip);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Personal Organizer";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.MdiChildActivate += new System.EventHandler(this.MainForm_MdiChildActivate);
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Starts from a default Settings so MainSettings is never null, even if reading fails. A
        /// settings file that cannot be parsed is logged and overwritten with defaults, and a
        /// missing one is created. Logging here uses the LoggingOn value of whichever Settings
        /// object is current at that moment.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            MainSettings = new Settings();
            if (File.Exists(settingsFile))
            {
                try
                {
                    MainSettings = new Settings(settingsFile);
                }
                catch (Exception ex)
                {
                    WriteToLog("Error loading '" + settingsFile + "' creating a new settings file.", ex);
                    MainSettings = new Settings();
                    MainSettings.Save(settingsFile);
                }
            }
            else
            {
                // The defaults are saved so the next start finds a file to load.
                WriteToLog("Unable to load '" + settingsFile + "' creating a new settings file");
                MainSettings.Save(settingsFile);
                

            }
            // No child is open yet, so this disables every database command.
            UpdateToolBar();
            // Reads MainSettings.RecentFiles, so it has to follow the settings load above.
            SetupRecentFiles();
        }

        /// <summary>
        /// Runs once the window is on screen, so the dialogs below have a visible owner. It loads
        /// the registration, treats a first run specially, shows the trial dialog to an
        /// unregistered copy, and then shows the splash screen if it is enabled.
        /// </summary>
        private void MainForm_Shown(object sender, System.EventArgs e)
        {
            int trialDays = 0;
            Registration reg = new Registration();
            // If loading fails, reg is left unregistered with its trial over, and the checks below
            // still run against that state.
            try
            {
                reg.Load(registrationFile, regFileKey);

            }
            catch (Exception ex)
            {    
                ErrorBox("Unable to verify registration status.\r\nPlease reinstall application");
                WriteToLog("Error loading registration file.", ex);
            }

            // An install date equal to this fixed value marks a copy never started before.
            // firstLoad runs and the current time is saved as the install date, so this branch is
            // taken only once.
            if (reg.InstallDate == new DateTime(1980, 7, 28))
            {
                firstLoad();
                reg.InstallDate = DateTime.Now;
                reg.Save(registrationFile, regFileKey);
            }

            if (!reg.Registered)
            {

                // Trial days are counted from the install date in whole days, since diff.Days
                // truncates partial days. A copy installed 10 days ago gets 30 - 10 = 20; at 31
                // days it gets -1.
                TimeSpan diff = DateTime.Now.Subtract(reg.InstallDate);
                trialDays = 30 - diff.Days;
                // The dialog receives the same reg instance and may set Registered on it, which is
                // checked right after it closes.
                RegistrationForm regForm = new RegistrationForm(trialDays, reg);
                regForm.ShowDialog();
                if (reg.Registered)
                {
                    // Only a successful registration is written back; otherwise the file stays as
                    // it was.
                    reg.Save(registrationFile, regFileKey);
                }
                else 
                {
                    // An unregistered copy closes once the remaining days reach zero or less,
                    // after the registration dialog has been dismissed. The startup screen is
                    // not shown then: on Mono, Exit has already disposed this form.
                    if (trialDays < 1)
                    {
                        Application.Exit();
                        return;
                    }
                }
            }
            // The settings are saved only if ShowSplashScreen is false once the dialog closes, so
            // turning the screen off persists across restarts.
            if (MainSettings.ShowSplashScreen)
            {
                SplashForm splashForm = new SplashForm();
                splashForm.ShowDialog(this);
                if (!MainSettings.ShowSplashScreen) 
                {
                    MainSettings.Save(settingsFile);
                }
            }

            // Returns focus to the main window after the modal dialogs close.
            this.Focus();   
        }

        /// <summary>
        /// Creates any missing working folders under the startup path, logging each one as a
        /// warning. It then checks for four bundled icon images, logging each missing image before
        /// showing a single error box. Finally it writes default email, import, save-folder, splash
        /// and logging values into MainSettings and saves them.
        /// </summary>
        private void firstLoad() 
        {   
            ArrayList folders = new ArrayList();
            folders.Add(Application.StartupPath + "\\images");
            folders.Add(Application.StartupPath + "\\temp");
            folders.Add(Application.StartupPath + "\\User Databases");
            folders.Add(Application.StartupPath + "\\templates");
            ArrayList requiredFiles = new ArrayList();
            requiredFiles.Add(Application.StartupPath + "\\images\\no_image_icon.bmp");
            requiredFiles.Add(Application.StartupPath + "\\images\\sm_image_icon.bmp");
            requiredFiles.Add(Application.StartupPath + "\\images\\sm_memo_icon.bmp");
            requiredFiles.Add(Application.StartupPath + "\\images\\no_memo_icon.bmp");
            foreach (string f in folders)
            {
                if (!Directory.Exists(f))
                {
                    Directory.CreateDirectory(f);
                    WriteToLog("Warning: '" + f + "' was missing and has been created.");
                }
            }
            bool fileError = false;
            foreach (string f in requiredFiles)
            {
                if (!File.Exists(f))
                {
                    WriteToLog("Error: '" + f + "' is missing.");
                    fileError = true;
                }
            }
            if (fileError)
            {
                ErrorBox("Required Files are missing.\r\nPlease reinstall application.");
                this.Close();
            }
            MainSettings.SmtpServer = "";
            MainSettings.EmailAddress = "";
            MainSettings.EmailDisplayName = "";
            MainSettings.ShowSplashScreen = true;
            MainSettings.UseFirstRowAsColumnNames = true;
            MainSettings.ImportedDatabaseName = "Imported Database";
            // The open and save dialogs start in SaveFolder, so by default new databases land
            // here.
            MainSettings.SaveFolder = Application.StartupPath + "\\User Databases";
            MainSettings.LoggingOn = true;
            MainSettings.Save(settingsFile);
        }

        /// <summary>
        /// Every command that acts on a database is enabled only while an MDI child exists; new,
        /// open, import, settings and help stay enabled. Handlers that cast ActiveMdiChild depend
        /// on this to never see it null.
        /// </summary>
        public void UpdateToolBar() 
        {
            bool hasActiveChild = (ActiveMdiChild != null);
            msItemSaveDatabase.Enabled = hasActiveChild;
            msItemSaveDatabaseAs.Enabled = hasActiveChild;
            msItemSaveTemplate.Enabled = hasActiveChild;
            msItemExportDatabase.Enabled = hasActiveChild;
            msItemSortDatabase.Enabled = hasActiveChild;
            tsBtnSave.Enabled = hasActiveChild;
            tsBtnEditDatabase.Enabled = hasActiveChild;
            tsBtnPassword.Enabled = hasActiveChild;
            setDatabasePasswordToolStripMenuItem.Enabled = hasActiveChild;
            tsBtnEmail.Enabled = hasActiveChild;
            sendEmailsToolStripMenuItem.Enabled = hasActiveChild;
            tsBtnPrint.Enabled = hasActiveChild;
            printToolStripMenuItem.Enabled = hasActiveChild;
            seachDatabaseToolStripMenuItem.Enabled = hasActiveChild;
            tsBtnSearchDatabase.Enabled = hasActiveChild;
            tsBtnClearSearchResults.Enabled = hasActiveChild;
            clearSearchResultsToolStripMenuItem.Enabled = hasActiveChild;
        }

        /// <summary>
        /// Pushes pending grid edits into the active child's database, so saving, searching,
        /// sorting, printing and emailing see them. Does nothing when no child is open; every child
        /// is cast to DatabaseForm.
        /// </summary>
        private void commitDataGrid() 
        {
            if (ActiveMdiChild != null)
            {
                DatabaseForm df = (DatabaseForm)ActiveMdiChild;
                df.CommitDataGrid();
            }
        }

        /// <summary>
        /// Rebuilds the Recent Files submenu from scratch. Slots holding an empty string are
        /// skipped, and every other slot becomes an item whose Text is the path.
        /// recentFileMenuItem_Click reads that text back as the path. Names keep the slot index, so
        /// slot 2 becomes recent_file_2 even when slot 1 is empty.
        /// </summary>
        public void SetupRecentFiles() 
        {
            msItemRecentFiles.DropDownItems.Clear();
            for (int i = 0; i < MainSettings.RecentFiles.Length; i++) 
            {
                if (MainSettings.RecentFiles[i] != "") 
                {
                    ToolStripMenuItem subMenu = new ToolStripMenuItem();
                    subMenu.Name = "recent_file_" + i.ToString();
                    subMenu.Text = MainSettings.RecentFiles[i];
                    subMenu.Click += new System.EventHandler(this.recentFileMenuItem_Click);
                    msItemRecentFiles.DropDownItems.Add(subMenu);
                }
            }
        }
        /// <summary>
        /// The order of RecentFiles is decided inside Settings.AddRecentFile. The list is saved at
        /// once and the menu rebuilt so it matches the file.
        /// </summary>
        public void AddRecentFile(string path)
        {
            MainSettings.AddRecentFile(path);
            MainSettings.Save(settingsFile);
            SetupRecentFiles();
        }

        /// <summary>
        /// Switches the password button between the locked and unlocked images based on whether the
        /// active database's Password is non-empty. With no child active, ActiveMdiChild is null
        /// and the unlocked image is shown. The toolbar is refreshed afterwards for the new state.
        /// </summary>
        private void MainForm_MdiChildActivate(object sender, System.EventArgs e)
        {
            DatabaseForm child = (DatabaseForm)ActiveMdiChild;
            if (child != null && child.ActiveDatabase.Password != "")
            {
                tsBtnPassword.Image = PersonalOrganizer.Properties.Resources.Lock;
            }
            else
            {
                tsBtnPassword.Image = PersonalOrganizer.Properties.Resources.Unlock;
            }
            UpdateToolBar();
        }

        /// <summary>
        /// Turns a CSV or text file into a new, unsaved database named from ImportedDatabaseName,
        /// using the temp folder as a working path, and opens it as a child. Failures are logged
        /// and reported without opening anything. The shared dialog's filter stays set to CSV, so
        /// every later user of openFileDialog1 sets its own filter first.
        /// </summary>
        private void msItemImportCsvFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Comma Delimited File (*.csv)|*.csv|Text File (*.txt)|*.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Repeats the filter check because a user can type any name; the test ignores
                // case, so DATA.CSV passes and data.xls is refused.
                if (!openFileDialog1.FileName.ToLower().EndsWith(".csv") && !openFileDialog1.FileName.ToLower().EndsWith(".txt"))
                {
                    ErrorBox("That is not a vaild file type for import.");
                    return;
                }
                try
                {
                    Database newDb = ImportExportClass.ciImportCSV(MainSettings.ImportedDatabaseName, openFileDialog1.FileName, Application.StartupPath + "\\temp\\", MainSettings.UseFirstRowAsColumnNames);
                    DatabaseForm Child = new DatabaseForm(newDb);
                    Child.MdiParent = this;
                    Child.Show();
                }
                catch (Exception ex) 
                {
                    WriteToLog("Error loading '" + openFileDialog1.FileName + "'", ex);
                    ErrorBox("Unable to import '" + openFileDialog1.FileName + "'");
                }
            }
        }

        /// <summary>
        /// Writes the active child's database to the chosen file. UseFirstRowAsColumnNames also
        /// decides whether a header row is written.
        /// </summary>
        private void msItemExportDatabase_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "Comma Delimited File (*.csv)|*.csv|Text File (*.txt)|*.txt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ImportExportClass.ciExportToCSV(((DatabaseForm)ActiveMdiChild).ActiveDatabase, saveFileDialog1.FileName, MainSettings.UseFirstRowAsColumnNames);
                MessageBox.Show("Export Complete.", "Done", MessageBoxButtons.OK);
            }
        
        }

        private void newDatabaseMenuItem_Click(object sender, System.EventArgs e)
        {
            CreateNewDB();
        }
        /// <summary>
        /// Loads a template file, builds an empty database from it and opens that as an unsaved
        /// child. A load failure is logged and reported, and the method returns before any child is
        /// created.
        /// </summary>
        private void newDatabaseFromTemplateMenuItem_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Filter = "Cyber Organizer template|*.cdt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                DatabaseTemplate temp = new DatabaseTemplate();
                try
                {
                    temp.Load(openFileDialog1.FileName);
                }
                catch (Exception ex) 
                {
                    WriteToLog("Error loading " + openFileDialog1.FileName, ex);
                    ErrorBox("Unable to open " + openFileDialog1.FileName + ".");
                    return;
                }
                Database newDb = new Database(temp);
                DatabaseForm Child = new DatabaseForm(newDb);
                Child.MdiParent = this;
                Child.Show();
            }
            // Also runs when the dialog is cancelled, and then it just reapplies the current
            // state.
            UpdateToolBar();

        }

        private void openDatabaseMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenExistingDB();        
        }

        /// <summary>
        /// A database that already has a FilePath is saved in place. One without a FilePath prompts
        /// for a location, pre-filled with its name and starting in SaveFolder. Either way the
        /// saved path joins Recent Files.
        /// </summary>
        private void saveMenuItem_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            Database db = ((DatabaseForm)ActiveMdiChild).ActiveDatabase;
            if (db.FilePath != "")
            {
                ((DatabaseForm)ActiveMdiChild).Save(db.FilePath);
                AddRecentFile(db.FilePath);
            }
            else
            {
                saveFileDialog1.FileName = ((DatabaseForm)ActiveMdiChild).DatabaseName;
                saveFileDialog1.InitialDirectory = MainSettings.SaveFolder;
                saveFileDialog1.Filter = "Cyber Organizer file|*.cdb";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    ((DatabaseForm)ActiveMdiChild).Save(saveFileDialog1.FileName);
                    AddRecentFile(saveFileDialog1.FileName);
                }
            }
        }
        /// <summary>
        /// Always prompts, pre-filled with the current path or, failing that, the database name.
        /// Only a confirmed choice is saved and added to Recent Files.
        /// </summary>
        private void saveAsMenuItem_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            Database db = ((DatabaseForm)ActiveMdiChild).ActiveDatabase;
            if (db.FilePath != "")
            {
                saveFileDialog1.FileName = db.FilePath;
            }
            else
            {
                saveFileDialog1.FileName = ((DatabaseForm)ActiveMdiChild).DatabaseName;
            }
            saveFileDialog1.Filter = "Cyber Organizer file|*.cdb";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ((DatabaseForm)ActiveMdiChild).Save(saveFileDialog1.FileName);
                AddRecentFile(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The template is built from the active database before the dialog opens, and cancelling
        /// discards it. Template paths are not added to Recent Files.
        /// </summary>
        private void saveAsTemplateMenuItem_Click(object sender, System.EventArgs e)
        {
            Database db = ((DatabaseForm)ActiveMdiChild).ActiveDatabase;
            DatabaseTemplate temp = new DatabaseTemplate(db);
            saveFileDialog1.FileName = db.DatabaseName;
            saveFileDialog1.Filter = "Cyber Organizer template|*.cdt";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                temp.Save(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// sender is the submenu item, and ToolStripItem.ToString returns its Text, which
        /// SetupRecentFiles set to the path. A path that no longer exists is reported, and it stays
        /// in the list.
        /// </summary>
        private void recentFileMenuItem_Click(object sender, System.EventArgs e)
        {
            string sPath = sender.ToString();
            if (File.Exists(sPath))
            {
                loadDb(sPath);
            }
            else 
            {
                MessageBox.Show("Unable to locate: " + sPath);
            }
        }

        /// <summary>
        /// The dialog is handed MainSettings itself; on OK that object is written to disk.
        /// </summary>
        private void editSettingsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            SettingsForm setForm = new SettingsForm(MainSettings);
            if (setForm.ShowDialog() == DialogResult.OK)
            {
                MainSettings.Save(settingsFile);
            }
        }

        /// <summary>
        /// Closing the MDI parent also closes its children.
        /// </summary>
        private void exitMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Edits are committed first so the sort sees them. On OK, the chosen column's Position and
        /// the sort direction go to the child; Cancel leaves the order alone.
        /// </summary>
        private void msItemSortDatabase_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            SortDatabaseForm sortDbForm = new SortDatabaseForm(df.ActiveDatabase);
            if (sortDbForm.ShowDialog() == DialogResult.OK) 
            {
                df.SortData(sortDbForm.SortByColumn.Position, sortDbForm.SortAscending);
            }
        }
        /// <summary>
        /// Also wired to the toolbar Help button. With no child open, commitDataGrid does nothing
        /// and help still opens at its table of contents.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            Help.ShowHelp(this,  @"Personal Organizer.chm", HelpNavigator.TableOfContents);
        }

        private void aboutPersonalOrganizerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AboutForm aboutForm = new AboutForm();
            aboutForm.ShowDialog();
        }

        /// <summary>
        /// Launches the browser found by getDefaultBrowser with the support page address as its
        /// argument.
        /// </summary>
        private void onlineHelpAndSupportToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            string browser = getDefaultBrowser();
            System.Diagnostics.Process.Start(browser, "http://www.support-site.example/html/help___support.html");
        }
#region Open Database File
        /// <summary>
        /// Reads the command of the HTTP open verb under HKEY_CLASSES_ROOT. The finally block
        /// closes the key whether or not the read succeeds, and any exception goes on to the
        /// caller.
        /// </summary>
        private string getDefaultBrowser()
        {
            string browser = "iexplore.exe";
            RegistryKey regKey = null;

            try
            {
                //get default browser from regestry
                regKey = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                // The registry command is lowercased, stripped of a leading quote and cut just after
                // the last ".exe", dropping the closing quote and arguments; for example the value
                // "c:\app\browser.exe" %1 becomes c:\app\browser.exe.
                browser = regKey.GetValue(null).ToString().ToLower().TrimStart('"');
                // A value that already ends in exe is used unchanged.
                if (!browser.EndsWith("exe"))
                {
                    //get rid of all the stuff we don't want.
                    browser = browser.Substring(0, browser.LastIndexOf(".exe") + 4);
                }
            }
            finally
            {
                if (regKey != null)
                    regKey.Close();
            }
            return browser;
        }

        /// <summary>
        /// Reads the file into a Storage, then loads it into a database, asking for a password when
        /// the storage is encrypted. The path joins Recent Files and the child opens only after
        /// loading succeeds. FilePath is set so a later Save writes back here without prompting.
        /// </summary>
        private void loadDb(string path) 
        {   
            Storage newStorage;
            try
            {
                newStorage = ciDatabase.Database.LoadFileIntoStorage(path);
            }
            catch (Exception) 
            {
                ErrorBox("Unable to open " + path + ".");
                return;
            }
            Database newDB = new Database("test");
            if (newStorage.Encrypted)
            {            
                // Allows up to three attempts, since LoadStorageIntoDatabase returns true once the
                // password is accepted. Cancelling any prompt abandons the load without a message.
                // Three wrong answers bring i to 3 and show the error.
                bool unlocked = false;
                int i = 0;
                do
                {
                    EnterPasswordForm enterPass = new EnterPasswordForm();
                    if (enterPass.ShowDialog() == DialogResult.OK) 
                    {                        
                        unlocked = newDB.LoadStorageIntoDatabase(newStorage, enterPass.Password);                
                    }
                    else 
                    {
                        return;
                    }
                    i++;
                } while( unlocked == false && i < 3);
                
                if (i >= 3 && !unlocked) 
                {
                    ErrorBox("Unable to unlock database after 3 attempts."); 
                    return;
                }
            
            }
            else 
            {
                newDB.LoadStorageIntoDatabase(newStorage);
            }

            AddRecentFile(path);
            SetupRecentFiles();
            newDB.FilePath = path;
            DatabaseForm Child = new DatabaseForm(newDB);
            Child.MdiParent = this;
            Child.Show();
        }
        /// <summary>
        /// Resets the filter, because the import and template commands change the shared dialog,
        /// and starts browsing in SaveFolder.
        /// </summary>
        public void OpenExistingDB() 
        {       
            openFileDialog1.Filter = "Cyber Organizer files|*.cdb";
            openFileDialog1.InitialDirectory = MainSettings.SaveFolder;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                loadDb(openFileDialog1.FileName); 
            }
        }
        /// <summary>
        /// On OK, the database built by NewDatabaseForm opens as a new child; the toolbar is
        /// refreshed either way.
        /// </summary>
        public void CreateNewDB() 
        {
            NewDatabaseForm newdbForm = new NewDatabaseForm();
            if (newdbForm.ShowDialog() == DialogResult.OK)
            {

                DatabaseForm Child = new DatabaseForm(newdbForm.NewDatabase);
                Child.MdiParent = this;
                Child.Show();
            }
            UpdateToolBar();
        }

        /// <summary>
        /// A copy already in the user's save folder wins, so changes saved to an example are kept.
        /// Otherwise the bundled file under examples is copied there first, and only that copy is
        /// opened.
        /// </summary>
        public void OpenExample(string exampleFile)
        {
            string userCopy = MainSettings.SaveFolder + "\\" + exampleFile;
            string bundledFile = Application.StartupPath + "\\examples\\" + exampleFile;
            if (File.Exists(userCopy))
            {
                loadDb(userCopy);
                return;
            }
            //if the example doesn't exist, then copy it to the User Databases
            if (File.Exists(bundledFile))
            {
                // The bundled example is copied into the save folder, and this call throws if a
                // file already exists there; the copy is then the one opened.
                File.Copy(bundledFile, userCopy);
                loadDb(userCopy);        
                return;
            }
            ErrorBox("Unable to locate " + exampleFile);
        }

#endregion
#region On MainForm ToolBar button clicks 
        
        /// <summary>
        /// Grid events are suspended and the grid unbound before the structure editor works on the
        /// live database, so the grid does not react to its partial changes. Events resume only
        /// after the rebuild and revalidation.
        /// </summary>
        private void editDatabaseMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            df.SuspendDataGridEvents();
            df.unbind();
            NewDatabaseForm newdbForm = new NewDatabaseForm(df.ActiveDatabase);
            // OK marks the changes unsaved. The editor changes the database even when it is
            // cancelled, so after either answer the form is rebuilt and then the grid
            // revalidated, in that order.
            if (newdbForm.ShowDialog() == DialogResult.OK)
                df.NeedsSaving();
            df.SetupDatabaseForm();
            df.RevalidateGrid();
            df.ResumeDataGridEvents();
        }
        /// <summary>
        /// The dialog starts from the current password. On OK, the new one replaces it and the
        /// child is marked as needing a save. A non-empty password shows the locked padlock and
        /// "Change" text; an empty one restores the unset state.
        /// </summary>
        private void passwordMenuItem_Click(object sender, System.EventArgs e)
        {
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            DatabasePasswordForm dbPassForm = new DatabasePasswordForm(df.ActiveDatabase.Password);
            if (dbPassForm.ShowDialog() == DialogResult.OK)
            {
                df.ActiveDatabase.Password = dbPassForm.NewPassword;
                df.NeedsSaving();
                if (dbPassForm.NewPassword != "")
                {
                    this.setDatabasePasswordToolStripMenuItem.Text = "Change Database Password";
                    tsBtnPassword.Image = PersonalOrganizer.Properties.Resources.Lock;
                }
                else 
                {
                    this.setDatabasePasswordToolStripMenuItem.Text = "Set Database Password";
                    tsBtnPassword.Image = PersonalOrganizer.Properties.Resources.Unlock;
                }
            }
        }

        /// <summary>
        /// The send dialog gets the active database and MainSettings, whose SMTP server and sender
        /// fields firstLoad initialises.
        /// </summary>
        private void sendEmailMenuItem_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            SendEmailForm emailForm = new SendEmailForm(df.ActiveDatabase, MainSettings);
            emailForm.ShowDialog();
        }

        /// <summary>
        /// Edits are committed first so the preview shows the current grid contents.
        /// </summary>
        private void tsBtnPrint_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            PrintPreviewForm printPreview = new PrintPreviewForm(df.ActiveDatabase);
            printPreview.ShowDialog();
        }

        /// <summary>
        /// Uses the same save-only-when-turned-off rule as the Shown handler.
        /// </summary>
        private void ShowSplashScreenMenuItem_Click(object sender, System.EventArgs e)
        {
            commitDataGrid();
            SplashForm splashForm = new SplashForm();
            splashForm.ShowDialog(this);
            if (!MainSettings.ShowSplashScreen)
            {
                MainSettings.Save(settingsFile);
            }
        }


#endregion
        #region Error Handling Methods

        /// <summary>
        /// User-facing errors here use an exclamation icon and a single OK button; this overload
        /// uses the caption Error.
        /// </summary>
        public void ErrorBox(string text) 
        {
            ErrorBox(text, "Error");
        }
        public void ErrorBox(string text, string caption) 
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Writes nothing while LoggingOn is false.
        /// </summary>
        public void WriteToLog(string text) 
        {
            if (MainSettings.LoggingOn)
            {
                LogFile.WriteToLog(logFile, text);
            }
        }
        /// <summary>
        /// The message and stack trace go into a single entry, separated by a line break.
        /// </summary>
        public void WriteToLog(Exception ex) 
        {
            if (MainSettings.LoggingOn)
            {
                LogFile.WriteToLog(logFile, ex.Message + "\r\n" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Produces two entries: the description first, then the exception.
        /// </summary>
        public void WriteToLog(string text, Exception ex) 
        {
            WriteToLog(text);
            WriteToLog(ex);
        }


        #endregion

        /// <summary>
        /// Old marks are cleared before the dialog opens, so a cancelled search leaves no rows
        /// marked. On OK, the criteria grid gives the search text for each column, and each table
        /// row is marked only if every non-blank criterion matches.
        /// </summary>
        private void tsBtnSearchDatabase_Click(object sender, EventArgs e)
        {
            commitDataGrid();
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            df.ClearMarkedRows();
            SearchDatabaseFrom searchForm = new SearchDatabaseFrom(df.ActiveDatabase);

            if (searchForm.ShowDialog() == DialogResult.OK)
            {
                bool caseSensitive = searchForm.chBoxCaseSensitive.Checked;
                bool wholeCell = searchForm.cBoxMatchEntireCell.Checked;
                int colCount = df.ActiveDatabase.Columns.Count;
                ArrayList searchedColumns = new ArrayList();
                // Indexed by criteria-row position, and the same index is later used as the table
                // column index when rows are tested.
                string[] searchText = new string[colCount];
                int nextColumn = 0;
                // Criteria rows are matched to database columns in order: nextColumn only advances
                // when a row's name equals the next expected column, so rows out of column order
                // are skipped.
                for (int i = 0; i < searchForm.dgvSearchCriteria.Rows.Count; i++)
                {
                    if (searchForm.dgvSearchCriteria[0, i].Value.ToString() == df.ActiveDatabase.Columns[nextColumn].ToString())
                    {
                        string sText = "";
                        if (searchForm.dgvSearchCriteria[1, i].Value != null)
                        {
                            sText = searchForm.dgvSearchCriteria[1, i].Value.ToString();
                        }
                        // Blank criteria are not added to searchedColumns, so they place no
                        // restriction on the rows; with every criterion blank, every row is
                        // marked.
                        if (sText != ""){
                            if (!caseSensitive)
                            {
                                sText = sText.ToLower();
                            }
                            searchedColumns.Add(i);
                            searchText[i] = sText;
                        }
                        else 
                        {
                            searchText[i] = "";
                        }
                        nextColumn++;
                    }
                }
                // Example: ignoring case with partial matching, the criterion "ann" marks a row
                // whose cell is Joanne, since joanne contains ann. With Match Entire Cell, the
                // cell would have to be exactly ann.
                for (int i = 0; i < df.ActiveDatabase.Table.Rows.Count; i++)
                {
                    bool match = true;
                    foreach (int j in searchedColumns) 
                    {
                        // The cell is lowercased exactly like the criterion when case is ignored,
                        // so the two compare on equal terms.
                        string sText = df.ActiveDatabase.Table.Rows[i][j].ToString();
                        if (!caseSensitive)
                        {
                            sText = sText.ToLower();
                        }
                        if (wholeCell)
                        {
                            if (sText != searchText[j])
                            {
                                match = false;
                                break;
                            }
                        }
                        else 
                        {
                            if (!sText.Contains(searchText[j]))
                            {
                                match = false;
                                break;
                            }
                        }
                    }
                    if (match)
                    {
                        df.MarkRow(i);
                    }
                }
                // Repaints the child so the new marks appear.
                df.Refresh();
            }

        }

        /// <summary>
        /// Removes the marks left by the last search and repaints the child.
        /// </summary>
        private void tsBtnClearSearchResults_Click(object sender, EventArgs e)
        {
            DatabaseForm df = (DatabaseForm)ActiveMdiChild;
            df.ClearMarkedRows();
            df.Refresh();
        }

    }
}
