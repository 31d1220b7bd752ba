#if STUBS
extern alias app;
using OleDbType = app::System.Data.OleDb.OleDbType;
using OleDbParameter = app::System.Data.OleDb.OleDbParameter;
#else
using System.Data.OleDb;
#endif
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Dao;
using FrameWork;
using obnoVio;
using Xunit;

[CollectionDefinition("app")]
public class AppCollection : ICollectionFixture<AppFixture> { }

/// <summary>
/// One frmMain for the whole run, created as Program creates it and run on its own UI thread.
/// It is never closed: its FormClosing kills the process.
/// </summary>
public class AppFixture
{
    [DllImport("__Internal")]
    private static extern int mono_runtime_set_main_args(int argc, string[] argv);

    public readonly string Dir = Path.GetDirectoryName(typeof(AppFixture).Assembly.Location);
    public frmMain Main;
    public readonly List<string> Messages = new List<string>();

    public AppFixture()
    {
        // The program finds its files beside its exe (Application.StartupPath); the test host is
        // another exe, so the command line is pointed at obnoVio.exe in this folder.
        mono_runtime_set_main_args(1, new[] { Path.Combine(Dir, "obnoVio.exe") });
        Environment.CurrentDirectory = Dir;
        foreach (string f in Directory.GetFiles(Path.Combine(Dir, "Data"), "GameSave.mdb*")) File.Delete(f);
        File.WriteAllText(Path.Combine(Dir, "Ini/Install.ini"), "[Install]\nHotKey=Ctrl + Alt + Z\nUpLoad=0\n");
        Url._Url = new Uri(Path.Combine(Dir, "nosite") + "/").AbsoluteUri;
        Exception error = null;
        ManualResetEventSlim ready = new ManualResetEventSlim();
        Thread ui = new Thread(() =>
        {
            try { Main = new frmMain(); }
            catch (Exception e) { error = e; }
            ready.Set();
            if (Main == null) return;
            // Message boxes would block: each is closed as it shows, its text kept.
            System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer { Interval = 100 };
            boxes.Tick += delegate
            {
                foreach (Form f in Forms())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    lock (Messages) Messages.Add((string)Get(f, "msgbox_text"));
                    f.Close();
                }
            };
            boxes.Start();
            Application.Run(Main);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        ready.Wait();
        if (error != null) throw error;
    }

    public static Form[] Forms()
    {
        List<Form> forms = new List<Form>();
        foreach (Form f in Application.OpenForms) forms.Add(f);
        return forms.ToArray();
    }

    public T Ui<T>(Func<T> f) { return (T)Main.Invoke(f); }
    public void Ui(Action a) { Main.Invoke(a); }

    /// <summary>Calls a frmMain member on the UI thread, as its event would.</summary>
    public object Call(string name, params object[] args)
    {
        return Ui(() =>
        {
            try { return typeof(frmMain).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Main, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        });
    }
    public void Click(string handler) { Call(handler, Main, EventArgs.Empty); }

    public static object Get(object o, string field)
    {
        return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
    }
    public object Get(string field) { return Get(Main, field); }

    /// <summary>The tiles of the library: (text, row ID or tile name).</summary>
    public List<string> Tiles()
    {
        return Ui(() =>
        {
            List<string> t = new List<string>();
            foreach (ListViewItem i in ((ListView)Get("LsView")).Items) t.Add(i.Text);
            return t;
        });
    }

    /// <summary>Selects the tile with this text, as a click on it does.</summary>
    public void Select(string text)
    {
        Ui(() =>
        {
            ListView lv = (ListView)Get("LsView");
            foreach (ListViewItem i in lv.Items) i.Selected = i.Text == text;
            foreach (ListViewItem i in lv.Items) if (i.Text == text) lv.FocusedItem = i;
        });
    }

    public void Clear()
    {
        OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text, "Delete From GameSave");
        lock (Messages) Messages.Clear();
    }

    /// <summary>A GameSave row; a game also gets its folder with an icon.</summary>
    public void AddRow(string name, string type, string sc, string swf, DateTime date, string id = "", string webUrl = "", string contact = "", string money = "")
    {
        OleDbHelper.ExecuteNonQuery(OleDbHelper.ConnectionString, CommandType.Text,
            "Insert Into GameSave(GameID,GameName,GameSwf,GameIco,GameType,GameWebUrl,GameContact,GameMoney,GameSC,GameDateTime) Values(@GameID,@GameName,@GameSwf,@GameIco,@GameType,@GameWebUrl,@GameContact,@GameMoney,@GameSC,@GameDateTime)",
            P("@GameID", id), P("@GameName", name), P("@GameSwf", swf), P("@GameIco", "ico.png"), P("@GameType", type),
            P("@GameWebUrl", webUrl), P("@GameContact", contact), P("@GameMoney", money), P("@GameSC", sc), P("@GameDateTime", date));
        if (sc != "3")
        {
            Directory.CreateDirectory(Path.Combine(Dir, "Games/" + name));
            Icon(Path.Combine(Dir, "Games/" + name + "/ico.png"));
        }
    }

    public static void Icon(string path)
    {
        using (Bitmap b = new Bitmap(72, 72)) b.Save(path, ImageFormat.Png);
    }

    private static OleDbParameter P(string name, object value)
    {
        return OleDbHelper.MakeInParam(name, OleDbType.VarChar, 1000, value);
    }

    public string Value(string sql, string name, object value)
    {
        object o = OleDbHelper.ExecuteScalar(OleDbHelper.ConnectionString, CommandType.Text, sql, P(name, value));
        return o == null ? null : o.ToString();
    }

    /// <summary>A local program: a script that records each run's arguments in a line of its ".ran" file.</summary>
    public string Program(string name)
    {
        string path = Path.Combine(Dir, "apps/" + name + ".exe");
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, "#!/bin/sh\necho \"$*\" >> \"$0.ran\"\n");
        Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
        return path;
    }

    /// <summary>
    /// Mono keeps a window's X11 state cached until a window manager changes _NET_WM_STATE. Under
    /// xvfb-run there is none, so a window hidden and minimized still reads Normal. The cache is
    /// dropped so that the form reads the state it was given, as it does on Windows.
    /// </summary>
    public void ForgetWindowState()
    {
        Type hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd");
        if (hwnd == null) return;
        Ui(() => hwnd.GetField("cached_window_state", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .SetValue(hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { Main.Handle }), (FormWindowState)(-1)));
    }

    public static bool WaitFor(Func<bool> done, int ms = 10000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms) Thread.Sleep(50);
        return done();
    }
}
