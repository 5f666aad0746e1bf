/*
 * Starts MainForm in the same process, reaches its private fields and event handlers through
 * reflection, and drives it without real input. The constructor and Dispose delete setting.ini and
 * history.ini in the startup folder, so each test sees only the files it writes in Start; because
 * every test shares these two paths, the assembly attribute turns off parallel runs. A modal
 * dialog blocks the handler that opens it, so OnDialog arms a WinForms timer first; the timer
 * fires inside the dialog's own message loop and acts on it there.
 */
using DeviceMonitor;
using PLCLib;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts MainForm as Program does, with setting.ini and history.ini in the program folder, and
/// drives it through its own controls and handlers.
/// </summary>
public abstract class FormTest : IDisposable
{
    /// <summary>
    /// NonPublic is needed because the form's controls, fields and handlers are private; only
    /// instance members are searched.
    /// </summary>
    private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    /// <summary>
    /// Grid column indexes that several tests share; column 0 holds the device name, and other
    /// columns are written as literals where they are used.
    /// </summary>
    protected const int COL_UINT16 = 18, COL_INT32 = 20, COL_ASCII = 23, COL_FLOAT = 24, COL_DOUBLE = 25;
    protected static readonly string SettingFile = Path.Combine(Application.StartupPath, "setting.ini");
    protected static readonly string HistoryFile = Path.Combine(Application.StartupPath, "history.ini");
    /// <summary>
    /// Timers made by OnDialog, kept so that Dispose can stop them, including those whose dialog
    /// never opened, as in the tests that check no dialog appears.
    /// </summary>
    private readonly List<System.Windows.Forms.Timer> _Timers = new();

    protected FormTest()
    {
        File.Delete(SettingFile);
        File.Delete(HistoryFile);
    }

    protected MainForm Form { get; private set; }

    /// <summary>
    /// Close runs the form's closing work, which writes history.ini, so the files are deleted only
    /// after the form is closed.
    /// </summary>
    public void Dispose()
    {
        _Timers.ForEach(t => t.Dispose());
        // The test may already have closed the form itself, as Job15 and Job17 do.
        if (Form != null && !Form.IsDisposed)
        {
            Form.Close();
        }
        File.Delete(SettingFile);
        File.Delete(HistoryFile);
    }

    /// <summary>Writes the ini files that are given, then opens the main window.</summary>
    protected void Start(string setting = null, string history = null)
    {
        // A null argument leaves that file absent, since the constructor deleted it, so the form
        // starts from its own defaults.
        if (setting != null)
        {
            File.WriteAllText(SettingFile, setting);
        }
        if (history != null)
        {
            File.WriteAllText(HistoryFile, history);
        }
        // Show rather than ShowDialog, so the call returns and the test goes on on the same
        // thread.
        Form = new MainForm();
        Form.Show();
    }

    /// <summary>
    /// Type.GetField does not return private fields declared on a base class, so the loop walks up
    /// the base types. Only fields are searched, and a name found nowhere throws
    /// MissingFieldException carrying that name.
    /// </summary>
    protected static T Get<T>(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Members);
            if (field != null)
            {
                return (T)field.GetValue(target);
            }
        }
        throw new MissingFieldException(name);
    }

    protected T Get<T>(string name) => Get<T>(Form, name);

    /// <summary>
    /// Only the target's own type is searched. An exception thrown inside the handler reaches the
    /// test wrapped in TargetInvocationException.
    /// </summary>
    protected static void Call(object target, string name, params object[] args)
    {
        target.GetType().GetMethod(name, Members).Invoke(target, args);
    }

    protected void Call(string name, params object[] args) => Call(Form, name, args);

    protected DataGridView Grid => Get<DataGridView>("dgvData");

    protected PLCComm Plc => Get<PLCComm>("_PLC");

    /// <summary>
    /// An empty cell gives "", not null, so unread cells can be compared as text.
    /// </summary>
    protected string Cell(int col, int row) => Grid[col, row].Value?.ToString() ?? "";

    protected string Status(string name) => Get<ToolStripStatusLabel>(name).Text;

    protected void Menu(string name) => Get<ToolStripMenuItem>(name).PerformClick();

    /// <summary>
    /// Runs one read directly, whether or not the timer is enabled, so each refresh happens at a
    /// known point in the test.
    /// </summary>
    protected void Tick() => Call("TmrComm_Tick", Form, EventArgs.Empty);

    /// <summary>Types into the device or size box and confirms with Enter.</summary>
    protected void Enter(string box, string text)
    {
        TextBox txt = Get<TextBox>(box);
        txt.Text = text;
        // Any box name other than txtDevice goes to the size handler.
        Call(box == "txtDevice" ? "TxtDevice_KeyDown" : "TxtSize_KeyDown", txt, new KeyEventArgs(Keys.Enter));
    }

    protected void ClickCell(int col, int row, int clicks = 1)
    {
        // The click is placed at the cell's top left. A clicks value of 2 calls the double-click
        // handler; any other count calls the single-click handler.
        var e = new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, clicks, 0, 0, 0));
        Call(clicks == 2 ? "DgvData_CellMouseDoubleClick" : "DgvData_CellMouseClick", Grid, e);
    }

    protected short[] Read(string dev, int size)
    {
        short[] data = new short[size];
        // A nonzero return code fails the test at once; the buffer is sized to the number of words
        // asked for.
        Assert.Equal(0, Plc.ReadDeviceBlock(dev, size, ref data));
        return data;
    }

    protected void Write(string dev, params short[] data)
    {
        Assert.Equal(0, Plc.WriteDeviceBlock(dev, data.Length, ref data));
    }

    /// <summary>Acts on the next modal dialog of type T once it is open.</summary>
    protected void OnDialog<T>(Action<T> act) where T : Form
    {
        // Polls every 20 ms, so it must be armed before the call that opens the dialog, which does
        // not return until the dialog closes.
        var timer = new System.Windows.Forms.Timer { Interval = 20 };
        timer.Tick += (s, e) =>
        {
            T dlg = Application.OpenForms.OfType<T>().FirstOrDefault();
            // Only a visible instance counts, so a form of type T that exists but is not yet shown
            // is skipped.
            if (dlg != null && dlg.Visible)
            {
                // Stopping before act means act runs once, even if act itself pumps messages; act
                // must close the dialog, or the test hangs.
                timer.Stop();
                act(dlg);
            }
        };
        _Timers.Add(timer);
        timer.Start();
    }

    protected static IEnumerable<T> Controls<T>(Control parent)
    {
        // Depth-first search: each parent is yielded before its children, in the order of its
        // Controls collection.
        foreach (Control child in parent.Controls)
        {
            if (child is T match)
            {
                yield return match;
            }
            foreach (T inner in Controls<T>(child))
            {
                yield return inner;
            }
        }
    }

    /// <summary>
    /// First throws when no button has exactly this text.
    /// </summary>
    protected static void Press(Form dlg, string button) => Controls<Button>(dlg).First(b => b.Text == button).PerformClick();

    /// <summary>Fills the dialog's first text box and presses OK.</summary>
    protected static void Answer(Form dlg, string text)
    {
        // Only the first text box in depth-first order is filled.
        Controls<TextBox>(dlg).First().Text = text;
        Press(dlg, "OK");
    }
}
