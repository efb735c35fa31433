using System;
using System.Windows.Forms;
using Configuratore_TALDENIA;

/// <summary>
/// Starts Configuratore_TALDENIA's main window as Program.Main does, with Settings.ini and
/// Language.ini removed before and after each test.
/// </summary>
public abstract class TaldeniaTest : IDisposable
{
    protected frmMain form;

    protected TaldeniaTest()
    {
        Ui.Delete("Settings.ini", "Language.ini");
    }

    protected frmMain Start()
    {
        form = new frmMain();
        form.Show();
        Application.DoEvents();
        return form;
    }

    protected T C<T>(string name)
    {
        return Ui.Get<T>(form, name);
    }

    protected frmMain.mainStruct Data
    {
        get { return Ui.Get<frmMain.mainStruct>(form, "mainData"); }
    }

    protected void Close()
    {
        if (form != null && !form.IsDisposed) form.Close();
        Application.DoEvents();
    }

    public virtual void Dispose()
    {
        Close();
        Ui.Delete("Settings.ini", "Language.ini");
    }
}
