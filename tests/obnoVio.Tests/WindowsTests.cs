/*
 * Drives the main window and the forms it opens through the shared AppFixture, calling private
 * handlers by name and reading private fields to check results. A modal dialog blocks the call
 * that opens it, so WhenShown arms a polling timer first, then the test makes the opening call and
 * the timer acts on the dialog once it appears. Open forms are found by name in
 * Application.OpenForms, and controls are touched through app.Ui. xUnit builds a new instance for
 * each test, so the constructor clears the library before every test.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FrameWork;
using obnoVio;
using Xunit;

/// <summary>The main window's chrome, tray and portal, and the windows it opens: games, the download dialog, settings, about, login.</summary>
[Collection("app")]
public class WindowsTests
{
    private readonly AppFixture app;

    public WindowsTests(AppFixture app)
    {
        this.app = app;
        app.Clear();
    }

    private Form Open(string name)
    {
        // The indexer returns null when no open form has that name.
        return app.Ui(() => Application.OpenForms[name]);
    }

    /// <summary>A modal dialog is acted on once it shows, as a user would.</summary>
    private void WhenShown(string name, Action<Form> act)
    {
        app.Ui(() =>
        {
            // The timer must be started before the modal call; ShowDialog returns only after the
            // dialog closes, and Tick fires from the message loop that runs while the dialog is
            // up.
            Timer wait = new Timer { Interval = 100 };
            wait.Tick += delegate
            {
                Form f = Application.OpenForms[name];
                if (f == null) return;
                // Stopping before act runs the action only once, even if it outlasts the 100 ms
                // interval.
                wait.Stop();
                act(f);
            };
            wait.Start();
        });
    }

    private static void Handler(Form form, string name, object sender, EventArgs e)
    {
        // Finds the private instance handler by name and invokes it with the given sender and
        // arguments, as the form's own event would.
        form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new[] { sender, e });
    }

    private bool Shown(string control)
    {
        return app.Ui(() => ((Control)app.Get(control)).Visible);
    }

    [Fact]
    public void RunningAnEntryOpensGamesOrWebGamesWithTheRowsValues()
    {
        DateTime day = new DateTime(2026, 1, 1);
        // Type 1 must open the Games window and type 2 the WebGames window; only the web row
        // carries its site, contact and payment addresses.
        app.AddRow("Flash", "1", "0", "flash.swf", day);
        app.AddRow("Web", "2", "0", "http://game.example/web.htm", day, "", "http://game.example/", "http://game.example/qq", "http://game.example/pay");
        app.Click("Pic_Me_All_Click");

        app.Select("Flash");
        app.Click("运行游戏ToolStripMenuItem1_Click");
        Form games = Open("Games");
        Assert.Equal("Flash", app.Ui(() => games.Text));
        Assert.Equal("flash.swf", AppFixture.Get(games, "_GameSwf"));
        // Each window is closed so a later OpenForms lookup cannot find it again.
        app.Ui(() => games.Close());

        app.Select("Web");
        app.Click("运行游戏ToolStripMenuItem1_Click");
        Form web = Open("WebGames");
        Assert.Equal("http://game.example/web.htm", AppFixture.Get(web, "_GameSwf"));
        Assert.Equal("http://game.example/qq", AppFixture.Get(web, "_GameContact"));
        Assert.Equal("http://game.example/pay", AppFixture.Get(web, "_GameMoney"));
        app.Ui(() => web.Close());
    }

    private DialogResult Download(string id, string swf)
    {
        // The site is a local folder given as a file URI, so the icon, swf, game page and
        // introduction addresses all point to files the test creates.
        string site = new Uri(Path.Combine(app.Dir, "site") + "/").AbsoluteUri;
        return app.Ui(() =>
        {
            using (frmDown down = new frmDown())
            {
                down.MainInfo("Sample", site + "ico/sample.png", site + "swf/" + swf, id, "1", site + "game.htm", site + "intro/sample.htm");
                return down.ShowDialog();
            }
        });
    }

    [Fact]
    public void DownloadSavesTheFilesAndOneRowAndTheLibraryShowsTheGame()
    {
        string site = Path.Combine(app.Dir, "site");
        foreach (string d in new[] { "ico", "swf", "intro" }) Directory.CreateDirectory(Path.Combine(site, d));
        AppFixture.Icon(Path.Combine(site, "ico/sample.png"));
        File.WriteAllText(Path.Combine(site, "swf/sample.swf"), "FWS");
        File.WriteAllText(Path.Combine(site, "intro/sample.htm"), "<html></html>");
        // Removing Games/Sample first makes the file checks prove this download wrote them.
        if (Directory.Exists(Path.Combine(app.Dir, "Games/Sample"))) Directory.Delete(Path.Combine(app.Dir, "Games/Sample"), true);

        Assert.Equal(DialogResult.OK, Download("77", "sample.swf"));
        Assert.True(File.Exists(Path.Combine(app.Dir, "Games/Sample/sample.swf")));
        Assert.True(File.Exists(Path.Combine(app.Dir, "Games/Sample/sample.htm")));
        // The row keeps bare file names, not the site addresses they came from.
        Assert.Equal("sample.swf", app.Value("Select GameSwf From GameSave Where GameID = @GameID", "@GameID", "77"));
        Assert.Equal("sample.png", app.Value("Select GameIco From GameSave Where GameID = @GameID", "@GameID", "77"));
        Assert.Equal("sample.htm", app.Value("Select GameIntroduction From GameSave Where GameID = @GameID", "@GameID", "77"));
        app.Click("Pic_Me_All_Click");
        Assert.Equal(new[] { "Sample", "更多游戏" }, app.Tiles());

        // Downloading id 77 again still leaves one row.
        Assert.Equal(DialogResult.OK, Download("77", "sample.swf"));
        Assert.Equal("1", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "77"));

        // missing.swf does not exist, so the dialog answers Cancel and writes no row for 78;
        // Messages must then hold exactly one entry.
        Assert.Equal(DialogResult.Cancel, Download("78", "missing.swf"));
        Assert.Equal("0", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "78"));
        Assert.Single(app.Messages);
    }

    [Fact]
    public void SettingsWriteTheIniThatTheHotkeyIsRegisteredFrom()
    {
        // The hotkey value before the change; it must differ once settings are saved.
        int before = (int)app.Get("_Hotkey");
        // Armed before the menu click because Install opens modally; the key handler gets
        // Ctrl+Shift+F5, UpLoad is checked and OK closes the dialog.
        WhenShown("Install", install =>
        {
            Handler(install, "Txt_HotKey_KeyDown", install.Controls["Txt_HotKey"], new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F5));
            ((CheckBox)install.Controls["Chk_UpLoad"]).Checked = true;
            ((Button)install.Controls["Btn_OK"]).PerformClick();
        });
        app.Click("设置ToolStripMenuItem1_Click");

        Ini ini = new Ini(Path.Combine(app.Dir, "Ini/Install.ini"));
        Assert.Equal("Ctrl + Shift + F5", ini.ReadValue("Install", "HotKey"));
        Assert.Equal("1", ini.ReadValue("Install", "UpLoad"));
        Assert.NotEqual(before, (int)app.Get("_Hotkey"));
        Assert.Equal(Keys.F5, Hotkey._Kyes("F5"));
        // _KeyFlags receives all three parts, F5 included, and must return only the control and
        // shift flags.
        Assert.Equal(KeyFlags.MOD_CONTROL | KeyFlags.MOD_SHIFT, Hotkey._KeyFlags("Ctrl+Shift+F5".Split('+')));
        // Puts UpLoad back to 0 for later tests reading the same Install.ini.
        ini.WriteValue("Install", "UpLoad", "0");
    }

    [Fact]
    public void AboutShowsTheNameTheVersionAndTheSite()
    {
        string[] shown = null;
        WhenShown("About", about =>
        {
            // The texts are copied before the form closes; the expected version label is a fixed
            // prefix followed by Application.ProductVersion.
            shown = new[] { about.Controls["Lab_Name"].Text, about.Controls["Lab_Version"].Text, about.Controls["Link_Http"].Text };
            about.Close();
        });
        app.Click("关于365ToolStripMenuItem_Click");
        Assert.Equal(new[] { Common.GameUserName, "版本：" + Application.ProductVersion, Common.GameHttp }, shown);
    }

    [Fact]
    public void LoginAnswersOkOnlyOnceItsPageNavigatesAway()
    {
        // Seeded with OK so the final check fails unless the callback ran and read None.
        DialogResult onLoginPage = DialogResult.OK;
        WhenShown("Login", login =>
        {
            // Navigating to the login address must leave DialogResult at None; navigating on to
            // the main game address must set OK, which closes the modal dialog.
            Handler(login, "WB_Login_Navigated", login, new WebBrowserNavigatedEventArgs(new Uri(Url.LoginGame)));
            onLoginPage = login.DialogResult;
            Handler(login, "WB_Login_Navigated", login, new WebBrowserNavigatedEventArgs(new Uri(Url.MainGame)));
        });
        // As frmMain opens it for a type 8 link.
        Assert.Equal(DialogResult.OK, app.Ui(() => { using (Login login = new Login()) return login.ShowDialog(app.Main); }));
        Assert.Equal(DialogResult.None, onLoginPage);
    }

    [Fact]
    public void TrayDoubleClickHidesTheWindowAndShowsItAgain()
    {
        app.Click("frmIco_DoubleClick");
        Assert.False(app.Ui(() => app.Main.Visible));
        app.ForgetWindowState();
        app.Click("frmIco_DoubleClick");
        Assert.True(app.Ui(() => app.Main.Visible && app.Main.WindowState == FormWindowState.Normal));
    }

    [Fact]
    public void ChromeMinimizesToTheTrayAndSwitchesTabs()
    {
        app.Click("Pic_Minimize_Click");
        Assert.False(app.Ui(() => app.Main.Visible));
        app.ForgetWindowState();
        app.Click("frmIco_DoubleClick");

        // The game and me panels exclude each other: showing one hides the other.
        app.Click("Pic_Tab_Game_Click");
        Assert.True(Shown("Pan_Tab_Game"));
        Assert.False(Shown("Pan_Tab_Me"));
        // The window tab opens for a game page or an introduction.
        app.Call("Pan_Win");
        Assert.True(Shown("Pan_Tab_Win"));
        // Closing the window tab must return to the game tab and hide both the window panel and
        // its tab picture.
        app.Click("Pic_Win_Close_Click");
        Assert.True(Shown("Pan_Tab_Game"));
        Assert.False(Shown("Pan_Tab_Win"));
        Assert.False(Shown("Pic_Tab_Win"));
        app.Click("Pic_Tab_Me_Click");
        Assert.True(Shown("Pan_Tab_Me"));
        Assert.False(Shown("Pan_Tab_Game"));
    }

    [Fact]
    public void PortalCategoriesLeaveOnlyTheLastOneSelected()
    {
        // Selecting a second category must reset the first one's flag to 0 while the last one's
        // flag is 1.
        app.Click("Button_RM_Click");
        app.Click("Pic_DJ_Click");
        Assert.Equal(0, (int)app.Get("Button_RM_i"));
        Assert.Equal(1, (int)app.Get("Pic_DJ_i"));
    }

    [Fact]
    public void SearchAsksForAKeywordUntilOneIsGiven()
    {
        // The first text and the blank one both count as no keyword and bring the prompt; only
        // "game" passes, so two prompts are recorded.
        foreach (string text in new[] { "搜索您想玩的游戏名称...", "  ", "game" })
        {
            app.Ui(() => ((TextBox)app.Get("Txt_Seach")).Text = text);
            app.Click("Pic_Seach_Click");
        }
        lock (app.Messages) Assert.Equal(new[] { "  请输入您要搜索的内容？  ", "  请输入您要搜索的内容？  " }, app.Messages);
    }
}
