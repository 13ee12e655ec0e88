using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PersonalOrganizer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program's folder is the folder of the process (Application.StartupPath), here the test
// host's: the files that ship beside the exe are copied there for the tests, and removed after.
[CollectionDefinition("Program")]
public class ProgramCollection : ICollectionFixture<ProgramFolder> { }

public class ProgramFolder : IDisposable
{
    static readonly string[] shipped = { "images", "examples", "ciDatabase.dat" };
    static readonly string[] made = { "settings.xml", "log.txt", "temp", "User Databases", "templates" };

    public ProgramFolder()
    {
        foreach (string name in shipped)
        {
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            if (File.Exists(from))
                File.Copy(from, Path.Combine(Ui.Folder, name), true);
            else
            {
                Directory.CreateDirectory(Path.Combine(Ui.Folder, name));
                foreach (string file in Directory.GetFiles(from))
                    File.Copy(file, Path.Combine(Ui.Folder, name, Path.GetFileName(file)), true);
            }
        }
    }

    public void Dispose()
    {
        foreach (string name in shipped.Concat(made))
        {
            string path = Path.Combine(Ui.Folder, name);
            if (Directory.Exists(path))
                Directory.Delete(path, true);
            File.Delete(path);
        }
    }
}

// Drives the program's windows as a user does. A test body runs on its own STA thread; each
// dialog or message box that opens is handed, in turn, to the next handler given to Answer,
// from a timer that ticks inside the dialog's modal loop.
static class Ui
{
    static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
    static readonly HashSet<Form> seen = new HashSet<Form>();
    static readonly List<string> unexpected = new List<string>();
    static Exception failure;

    public static string Folder { get { return Application.StartupPath; } }

    public static void Run(Action body)
    {
        Thread thread = new Thread(() =>
        {
            startTimer();
            try { body(); }
            catch (Exception ex) { failure = failure ?? ex; }
            finally
            {
                timer.Stop();
                foreach (Form f in new List<Form>(openForms()))
                    f.Dispose();
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(30000), "the test's windows did not finish");
        Exception error = failure;
        string[] extra = unexpected.ToArray();
        int left = answers.Count;
        failure = null; unexpected.Clear(); answers.Clear(); seen.Clear();
        if (error != null)
            ExceptionDispatchInfo.Capture(error).Throw();
        Assert.Empty(extra);
        Assert.Equal(0, left);
    }

    public static void Answer(params Action<Form>[] handlers)
    {
        foreach (Action<Form> handler in handlers)
            answers.Enqueue(handler);
    }

    static IEnumerable<Form> openForms()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms)
            forms.Add(f);
        return forms;
    }

    // A timer does not tick again while its handler runs, so each answer gets a new one: the
    // dialogs that the answer opens are answered from inside it.
    static System.Windows.Forms.Timer timer;

    static void startTimer()
    {
        timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) => tick();
        timer.Start();
    }

    static void tick()
    {
        foreach (Form f in openForms())
        {
            if (!f.Modal || !f.Visible || !seen.Add(f))
                continue;
            // A file dialog shows the same window each time, so a closed window counts as new again
            f.VisibleChanged += (s, e) => { if (!f.Visible) seen.Remove(f); };
            timer.Stop();
            startTimer();
            try
            {
                if (answers.Count == 0)
                {
                    unexpected.Add(f.GetType().Name + ": " + Text(f));
                    f.Close();
                }
                else
                    answers.Dequeue()(f);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                f.Close();
            }
            return;
        }
    }

    // The message of a message box, else the window's title
    public static string Text(Form f)
    {
        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
        return text != null ? (string)text.GetValue(f) : f.Text;
    }

    const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    // A field of the object, declared on its class or on a base class
    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); ; t = t.BaseType)
        {
            FieldInfo field = t.GetField(name, any | BindingFlags.DeclaredOnly);
            if (field != null)
                return (T)field.GetValue(o);
        }
    }

    public static object Call(object o, string name, params object[] args)
    {
        try { return o.GetType().GetMethod(name, any).Invoke(o, args); }
        catch (TargetInvocationException ex) { ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
    }

    // Answers an open or save file dialog with this path, or cancels it for null, once the dialog
    // has listed its folder: Mono's dialog hangs when it is closed while its list is still being
    // filled.
    public static Action<Form> ChooseFile(string path)
    {
        return f =>
        {
            object dialog = Get<object>(f, "owner");
            DateTime start = DateTime.Now;
            System.Windows.Forms.Timer wait = new System.Windows.Forms.Timer();
            wait.Interval = 100;
            wait.Tick += (s, e) =>
            {
                Thread lister = Get<Thread>(Get<object>(dialog, "vfs"), "worker");
                if (DateTime.Now < start.AddSeconds(0.5) || (lister != null && lister.IsAlive))
                    return;
                wait.Stop();
                if (path != null)
                    Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Get<Button>(dialog, path == null ? "cancelButton" : "openSaveButton").PerformClick();
            };
            wait.Start();
        };
    }

    // Answers a message box with the button of this result, and keeps its text
    public static Action<Form> Message(DialogResult button, Action<string> seen)
    {
        return f =>
        {
            seen(Text(f));
            f.DialogResult = button;
        };
    }

    public static void Click(object form, string name)
    {
        object item = Get<object>(form, name);
        if (item is ToolStripItem)
            ((ToolStripItem)item).PerformClick();
        else
            ((Button)item).PerformClick();
    }

    // A fresh install: no settings or folders yet, and a registration file with this install date
    public static void Install(DateTime installDate)
    {
        foreach (string f in new[] { "settings.xml", "log.txt" })
            File.Delete(Path.Combine(Folder, f));
        foreach (string d in new[] { "temp", "User Databases", "templates" })
            if (Directory.Exists(Path.Combine(Folder, d)))
                Directory.Delete(Path.Combine(Folder, d), true);
        Registration reg = new Registration();
        reg.InstallDate = installDate;
        reg.Save(Path.Combine(Folder, "ciDatabase.dat"), Key);
    }

    public static string Key
    {
        get { using (MainForm main = new MainForm()) return Get<string>(main, "regFileKey"); }
    }

    // A first start: the trial dialog is continued and the startup screen closed
    public static MainForm StartFresh()
    {
        Install(new DateTime(1980, 7, 28));
        Answer(f => Click(f, "btnContinue"), f => Click(f, "btnClose"));
        return Start();
    }

    // Starts the program as its Main does, and returns once the start-up dialogs are answered
    public static MainForm Start()
    {
        MainForm main = new MainForm();
        main.Show();
        Application.DoEvents();
        return main;
    }
}
