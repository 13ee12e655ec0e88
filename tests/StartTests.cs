/*
 * Drives whole program starts through MainForm and checks the files they leave behind: the trial
 * countdown and expiry, registration and settings on first start, the recent-files list, and the
 * startup screen. Each test sets up a fresh folder with Ui.Install, queues dialog handlers with
 * Ui.Answer in the order the dialogs open, then starts inside Ui.Run. Run fails the test if a
 * dialog goes unanswered or a handler is left over.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PersonalOrganizer;
using Xunit;

// P1 start and P2 startup screen, through MainForm as Program.Main starts it
[Collection("Program")]
public class StartTests
{
    static string file(string name) { return Path.Combine(Ui.Folder, name); }

    // Answers the trial dialog with Continue and keeps its text
    static Action<Form> trial(Action<string> seen)
    {
        // The label is read before Continue is clicked, because the click closes the dialog.
        return f => { seen(Ui.Get<Label>(f, "lblTrial").Text); Ui.Click(f, "btnContinue"); };
    }

    static void closeSplash(Form f) { Ui.Click(f, "btnClose"); }

    [Fact]
    public void FirstStartCreatesFoldersAndSettingsThenTrialCountsDown()
    {
        string first = null, later = null;
        // The first start is expected to replace this install date with today's, as the check
        // after the run shows.
        Ui.Install(new DateTime(1980, 7, 28));
        Ui.Run(() =>
        {
            // The trial dialog opens first, then the startup screen.
            Ui.Answer(trial(t => first = t), closeSplash);
            Ui.Start().Close();
        });
        Assert.Equal("You have 30 days left in your trial.", first);
        Assert.True(Directory.Exists(file("User Databases")) && Directory.Exists(file("templates")) && Directory.Exists(file("temp")));
        Assert.Equal(Ui.Folder + "\\User Databases", new Settings(file("settings.xml")).SaveFolder);
        Registration reg = new Registration();
        reg.Load(file("ciDatabase.dat"), Ui.Key);
        Assert.Equal(DateTime.Today, reg.InstallDate.Date);

        // With the saved date moved 10.2 days back, the next start is expected to report 20 of the
        // 30 days.
        reg.InstallDate = DateTime.Now.AddDays(-10.2);
        reg.Save(file("ciDatabase.dat"), Ui.Key);
        Ui.Run(() =>
        {
            Ui.Answer(trial(t => later = t), closeSplash);
            Ui.Start().Close();
        });
        Assert.Equal("You have 20 days left in your trial.", later);
    }

    [Fact]
    public void ExpiredTrialExits()
    {
        string text = null;
        bool open = true;
        Ui.Install(DateTime.Now.AddDays(-31));
        Ui.Run(() =>
        {
            // Only the trial dialog is answered, so an expired trial must exit before the startup
            // screen appears; otherwise Run fails on it.
            Ui.Answer(trial(t => text = t));
            MainForm main = Ui.Start();
            open = main.Visible;
        });
        Assert.Equal("Your trial has expired. Please register to continue.", text);
        Assert.False(open);
    }

    [Fact]
    public void MissingRegistrationFileEndsTheTrial()
    {
        string error = null, text = null;
        bool open = true;
        Ui.Install(DateTime.Now);
        File.Delete(file("ciDatabase.dat"));
        // The settings are saved first so the test can show they survive a missing registration
        // file.
        Settings kept = new Settings();
        kept.SmtpServer = "localhost";
        kept.Save(file("settings.xml"));
        Ui.Run(() =>
        {
            // The error box opens before the trial dialog, which then reports that the trial has
            // expired.
            Ui.Answer(Ui.Message(DialogResult.OK, t => error = t), trial(t => text = t));
            open = Ui.Start().Visible;
        });
        Assert.Equal("Unable to verify registration status.\r\nPlease reinstall application", error);
        Assert.Equal("Your trial has expired. Please register to continue.", text);
        Assert.False(open);
        Assert.False(File.Exists(file("ciDatabase.dat")));
        Assert.Equal("localhost", new Settings(file("settings.xml")).SmtpServer);
    }

    [Fact]
    public void UnreadableSettingsAreReplaced()
    {
        Ui.Install(DateTime.Now);
        // After these contents, which aren't settings XML, the start is expected to log the error
        // and write default settings.
        File.WriteAllText(file("settings.xml"), "not settings");
        Ui.Run(() =>
        {
            Ui.Answer(trial(t => { }), closeSplash);
            Ui.Start().Close();
        });
        Assert.True(new Settings(file("settings.xml")).ShowSplashScreen);
        Assert.Contains("Error loading", File.ReadAllText(file("log.txt")));
    }

    [Fact]
    public void RecentFilesKeepFiveNewestFirst()
    {
        string[] menu = null;
        Ui.Install(DateTime.Now);
        Ui.Run(() =>
        {
            Ui.Answer(trial(t => { }), closeSplash);
            MainForm main = Ui.Start();
            foreach (string name in new[] { "a", "b", "c", "d", "e", "f", "c" })
                main.AddRecentFile(name + ".cdb");
            menu = Ui.Get<ToolStripMenuItem>(main, "msItemRecentFiles").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
            main.Close();
        });
        // Worked order: after f the list is f, e, d, c, b, with a dropped. Adding c again moves it
        // to the front instead of adding a duplicate.
        string[] expected = { "c.cdb", "f.cdb", "e.cdb", "d.cdb", "b.cdb" };
        Assert.Equal(expected, menu);
        Assert.Equal(expected, new Settings(file("settings.xml")).RecentFiles);
    }

    [Fact]
    public void StartupScreenOpensTheExampleAndRemembersItsBox()
    {
        string opened = null;
        Ui.Install(new DateTime(1980, 7, 28));
        Ui.Run(() =>
        {
            Ui.Answer(trial(t => { }), f =>
            {
                // This unchecked box is what the final Run depends on.
                Ui.Get<CheckBox>(f, "chBoxShowAtStartup").Checked = false;
                Ui.Click(f, "btnOpenExample");
            });
            MainForm main = Ui.Start();
            opened = ((DatabaseForm)main.MdiChildren.Single()).ActiveDatabase.FilePath;
            main.Close();
        });
        // The opened file is a copy in User Databases, not the one in the shipped examples folder.
        Assert.Equal(Ui.Folder + "\\User Databases\\Contacts Example.cdb", opened);
        Assert.True(File.Exists(file("User Databases/Contacts Example.cdb")));
        Assert.False(new Settings(file("settings.xml")).ShowSplashScreen);
        // The next start shows no startup screen: Run fails on any dialog not answered
        Ui.Run(() =>
        {
            Ui.Answer(trial(t => { }));
            Ui.Start().Close();
        });
    }
}
