using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ModbConfigurator;

/// <summary>
/// Starts ModbConfigurator's main window as Program.Main does, logging to a folder of the test's
/// own through ALLUSERSPROFILE, as the README's start command does.
/// </summary>
public abstract class ModbTest : IDisposable
{
    protected frmMain form;
    protected readonly string dir = Path.Combine(Path.GetTempPath(), "modb-" + Guid.NewGuid().ToString("N"));

    protected ModbTest()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("ALLUSERSPROFILE", dir);
        Logger.mEnable = false;   // as in a new process
    }

    protected void Start()
    {
        form = new frmMain();
        form.Show();
        Application.DoEvents();
    }

    protected T C<T>(string name)
    {
        return Ui.Get<T>(form, name);
    }

    protected DataGridView Grid
    {
        get { return C<DataGridView>("gridData"); }
    }

    protected string Log()
    {
        using (FileStream f = new FileStream(Path.Combine(dir, "ModbConfigurator.log"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            return new StreamReader(f).ReadToEnd();
    }

    /// <summary>File > Carica Configurazione..., choosing a CSV with the given lines.</summary>
    protected void LoadCsv(params string[] lines)
    {
        string csv = Path.Combine(dir, "registri.csv");
        File.WriteAllLines(csv, lines);
        Ui.WhenShown("DialogForm", d =>
        {
            d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = csv;
            d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        });
        C<ToolStripMenuItem>("mnuLoadConfig").PerformClick();
        Application.DoEvents();
    }

    public virtual void Dispose()
    {
        if (form != null && !form.IsDisposed) form.Close();
        Application.DoEvents();
        try { Directory.Delete(dir, true); } catch { }
    }
}
