using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ErrorLoggingModel;
using OraclePermissionGeneratorDataInterfaceModel;
using OraclePermissionGeneratorViewPresenterModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program joined as Program.Main joins it, its main window shown on the tests' one UI thread
/// (Mono posts BackgroundWorker results to the first UI thread of the process). A test acts as
/// the user: it clicks the windows' own controls and answers their dialogs.
/// </summary>
public sealed class RunningProgram : IDisposable
{
    private static readonly Control ui = StartUiThread();

    public MainWindow MainWindow;
    public OraclePermissionGeneratorPresenter Presenter;
    public OraclePermissionGeneratorDataInterfaceLayer Layer;
    public ApplicationErrorLogger ErrorLog;
    public string LogPath = Path.GetTempFileName();
    public volatile bool Closed;

    private static Control StartUiThread()
    {
        Control control = null;
        ManualResetEvent ready = new ManualResetEvent(false);
        Thread thread = new Thread(delegate()
        {
            control = new Control();
            control.CreateControl();
            ready.Set();
            Application.Run();
        });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        ready.WaitOne();
        return control;
    }

    public RunningProgram()
    {
        Layer = new OraclePermissionGeneratorDataInterfaceLayer("Oracle Permission Generator", "dba@example.com",
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OraclePermissionGeneratorHelp.html"));
        ErrorLog = new ApplicationErrorLogger(LogPath);
        ErrorLog.OpenLog();
        Get(delegate
        {
            MainWindow = new MainWindow();
            Presenter = Program.CreatePresenter(MainWindow, Layer, ErrorLog);
            MainWindow.FormClosed += delegate { Closed = true; };
            MainWindow.Show();
            return true;
        });
    }

    /// <summary>What a user's click starts: it may open a modal window, so it is not awaited.</summary>
    public void Do(MethodInvoker action)
    {
        ui.BeginInvoke(action);
    }

    public T Get<T>(Func<T> read)
    {
        T result = default(T);
        ui.Invoke((MethodInvoker)delegate { result = read(); });
        return result;
    }

    public void Until(Func<bool> condition, string what)
    {
        for (int i = 0; i < 500; i++)
        {
            if (Get(condition)) { return; }
            Thread.Sleep(20);
        }
        Assert.Fail("timed out waiting for " + what + "; open: " + (Closed ? "closed" : string.Join(", ",
            Get(() => Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-") + (f.Enabled ? "e" : "d"))))));
    }

    public Form Window(Func<Form, bool> match, string what)
    {
        Form found = null;
        Until(delegate { found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f)); return found != null; }, what);
        return found;
    }

    public T Window<T>() where T : Form
    {
        return (T)Window(f => f is T, typeof(T).Name);
    }

    /// <summary>Answers the message box that is showing; returns its caption and text.</summary>
    public string Answer(DialogResult answer = DialogResult.OK)
    {
        Form box = Window(f => f.GetType().Name == "MessageBoxForm", "a message box");
        string message = Get(() => box.Text + ": " + Field<string>(box, "msgbox_text"));
        Do(delegate { box.DialogResult = answer; });
        Until(() => !box.Visible, "the message box to close");
        return message;
    }

    /// <summary>Types the file name in the open or save dialog that is showing and accepts it.</summary>
    public void ChooseFile(string path)
    {
        Form dialog = Window(f => f.Text == "Save File" || f.Text == "Open File", "a file dialog");
        Do(delegate
        {
            dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        });
        Until(() => !dialog.Visible, "the file dialog to close");
    }

    public void Click(object owner, string controlName)
    {
        object control = Field<object>(owner, controlName);
        // As a user, it waits for a disabled control to be enabled again, and clicks at a user's
        // pace: never while a window that just closed is still leaving its modal loop.
        Until(() => control is Control ? ((Control)control).Enabled
                                       : ((ToolStripItem)control).Enabled && MainWindowEnabled(), control + " to be enabled");
        Thread.Sleep(100);
        Do(delegate
        {
            if (control is ToolStripItem) { ((ToolStripItem)control).PerformClick(); }
            else { ((Button)control).PerformClick(); }
        });
    }

    public void Type(Form window, string controlName, string text)
    {
        Control control = Field<Control>(window, controlName);
        Get(() => control.Text = text);
    }

    public DataGridView ObjectGrid { get { return Field<DataGridView>(MainWindow, "objectGrid"); } }
    public DataGridView PermissionGrid { get { return Field<DataGridView>(MainWindow, "permissionGrid"); } }

    /// <summary>The user clicks a cell of the object grid (column by name).</summary>
    public void ClickObjectCell(string objectName, string columnName)
    {
        Get(delegate
        {
            DataGridViewRow row = ObjectGrid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["ObjectName"].Value == objectName);
            ObjectGrid.CurrentCell = row.Cells[columnName];
            return true;
        });
    }

    /// <summary>The user ticks or unticks a check box cell of a grid.</summary>
    public void Tick(DataGridView grid, DataGridViewCell cell, bool value)
    {
        Get(delegate { grid.CurrentCell = cell; cell.Value = value; return true; });
    }

    public string[] ObjectNames()
    {
        return Get(() => ObjectGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["ObjectName"].Value).ToArray());
    }

    public bool MainWindowEnabled()
    {
        return Get(() => Field<MenuStrip>(MainWindow, "mainWindowMenuStrip").Enabled);
    }

    public static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null) { return (T)field.GetValue(owner); }
        }
        throw new ArgumentException(name);
    }

    public void Dispose()
    {
        // Windows left open are closed, the latest first, before the program exits.
        Form window;
        while (!Closed && (window = Get(() => Application.OpenForms.Cast<Form>().LastOrDefault(f => f != MainWindow && f.Visible))) != null)
        {
            Do(delegate { window.Close(); });
            Until(() => !window.Visible, "a window to close");
        }
        if (!Closed)
        {
            Do(delegate { Presenter.Exit(false); });
        }
        for (int i = 0; i < 500 && !Closed; i++) { Thread.Sleep(20); }
        ErrorLog.Dispose();
        File.Delete(LogPath);
    }
}
