using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Drives the programs' forms as a user would: private controls and handlers are reached by
/// name, events are raised through the controls, and the UI thread is pumped while waiting.
/// </summary>
static class Ui
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

    /// <summary>The folder where the programs keep Settings.ini and Language.ini.</summary>
    public static string Dir { get { return Application.StartupPath; } }

    public static T Get<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, All).GetValue(o);
    }

    public static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, All).Invoke(o, args);
    }

    /// <summary>Pumps messages until cond holds; false after ms milliseconds.</summary>
    public static bool WaitFor(Func<bool> cond, int ms = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (!cond())
        {
            if (DateTime.Now > end) return false;
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return true;
    }

    /// <summary>Pumps messages for ms milliseconds.</summary>
    public static void Pump(int ms)
    {
        WaitFor(() => false, ms);
    }

    /// <summary>Runs act on the next form whose type is named typeName once it shows, also inside
    /// a modal dialog's own message loop.</summary>
    public static void WhenShown(string typeName, Action<Form> act)
    {
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
        t.Interval = 50;
        t.Tick += (s, e) =>
        {
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == typeName && x.Visible);
            if (f == null) return;
            t.Stop();
            t.Dispose();
            act(f);
        };
        t.Start();
    }

    /// <summary>Answers the next message box with the named button (or closes it), on the thread
    /// that shows it; seen gets its text.</summary>
    public static void AnswerMessage(string button, Action<string> seen = null)
    {
        WhenShown("MessageBoxForm", m =>
        {
            if (seen != null) seen(Get<string>(m, "msgbox_text"));
            Button b = m.Controls.OfType<Button>().FirstOrDefault(x => x.Text == button);
            m.BeginInvoke((MethodInvoker)(() => { if (b != null) b.PerformClick(); else m.Close(); }));
        });
    }

    /// <summary>A key typed into a control, through its KeyDown and KeyPress events.</summary>
    public static void Key(Control c, Keys key, char ch)
    {
        typeof(Control).GetMethod("OnKeyDown", All).Invoke(c, new object[] { new KeyEventArgs(key) });
        typeof(Control).GetMethod("OnKeyPress", All).Invoke(c, new object[] { new KeyPressEventArgs(ch) });
    }

    /// <summary>Types text into a box and presses Enter.</summary>
    public static void Enter(TextBox tb, string text)
    {
        tb.Text = text;
        Key(tb, Keys.Enter, '\r');
    }

    public static void WriteFile(string name, string text)
    {
        File.WriteAllText(Path.Combine(Dir, name), text);
    }

    public static string ReadFile(string name)
    {
        return File.ReadAllText(Path.Combine(Dir, name));
    }

    public static void Delete(params string[] names)
    {
        foreach (string n in names) File.Delete(Path.Combine(Dir, n));
    }
}
