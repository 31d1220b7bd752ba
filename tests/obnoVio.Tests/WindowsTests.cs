using System;
using System.IO;
using System.Windows.Forms;
using FrameWork;
using obnoVio;
using Xunit;

/// <summary>The windows frmMain opens: games, the download dialog, the settings.</summary>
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
        return app.Ui(() => Application.OpenForms[name]);
    }

    [Fact]
    public void RunningAnEntryOpensGamesOrWebGamesWithTheRowsValues()
    {
        DateTime day = new DateTime(2026, 1, 1);
        app.AddRow("Flash", "1", "0", "flash.swf", day);
        app.AddRow("Web", "2", "0", "http://game.example/web.htm", day, "", "http://game.example/", "http://game.example/qq", "http://game.example/pay");
        app.Click("Pic_Me_All_Click");

        app.Select("Flash");
        app.Click("运行游戏ToolStripMenuItem1_Click");
        Form games = Open("Games");
        Assert.Equal("Flash", app.Ui(() => games.Text));
        Assert.Equal("flash.swf", AppFixture.Get(games, "_GameSwf"));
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
        if (Directory.Exists(Path.Combine(app.Dir, "Games/Sample"))) Directory.Delete(Path.Combine(app.Dir, "Games/Sample"), true);

        Assert.Equal(DialogResult.OK, Download("77", "sample.swf"));
        Assert.True(File.Exists(Path.Combine(app.Dir, "Games/Sample/sample.swf")));
        Assert.True(File.Exists(Path.Combine(app.Dir, "Games/Sample/sample.htm")));
        Assert.Equal("sample.swf", app.Value("Select GameSwf From GameSave Where GameID = @GameID", "@GameID", "77"));
        Assert.Equal("sample.png", app.Value("Select GameIco From GameSave Where GameID = @GameID", "@GameID", "77"));
        Assert.Equal("sample.htm", app.Value("Select GameIntroduction From GameSave Where GameID = @GameID", "@GameID", "77"));
        app.Click("Pic_Me_All_Click");
        Assert.Equal(new[] { "Sample", "更多游戏" }, app.Tiles());

        Assert.Equal(DialogResult.OK, Download("77", "sample.swf"));
        Assert.Equal("1", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "77"));

        Assert.Equal(DialogResult.Cancel, Download("78", "missing.swf"));
        Assert.Equal("0", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "78"));
        Assert.Single(app.Messages);
    }

    [Fact]
    public void SettingsWriteTheIniThatTheHotkeyIsRegisteredFrom()
    {
        int before = (int)app.Get("_Hotkey");
        // The dialog is modal: it is filled in once it shows, as a user would.
        Timer fill = null;
        app.Ui(() =>
        {
            fill = new Timer { Interval = 100 };
            fill.Tick += delegate
            {
                Form install = Application.OpenForms["Install"];
                if (install == null) return;
                fill.Stop();
                Control key = install.Controls["Txt_HotKey"];
                typeof(Install).GetMethod("Txt_HotKey_KeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(install, new object[] { key, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.F5) });
                ((CheckBox)install.Controls["Chk_UpLoad"]).Checked = true;
                ((Button)install.Controls["Btn_OK"]).PerformClick();
            };
            fill.Start();
        });
        app.Click("设置ToolStripMenuItem1_Click");

        Ini ini = new Ini(Path.Combine(app.Dir, "Ini/Install.ini"));
        Assert.Equal("Ctrl + Shift + F5", ini.ReadValue("Install", "HotKey"));
        Assert.Equal("1", ini.ReadValue("Install", "UpLoad"));
        Assert.NotEqual(before, (int)app.Get("_Hotkey"));
        Assert.Equal(Keys.F5, Hotkey._Kyes("F5"));
        Assert.Equal(KeyFlags.MOD_CONTROL | KeyFlags.MOD_SHIFT, Hotkey._KeyFlags("Ctrl+Shift+F5".Split('+')));
        ini.WriteValue("Install", "UpLoad", "0");
    }
}
