/*
 * Checks how the main window deals with things outside the program: comparing a local update list
 * with a server copy, starting the advertisement timer, saving a web game with its icons, and
 * launching the browser. Each test drives app.Main or its private handlers through the AppFixture
 * shared by the "app" collection. Results are read from side effects: a log file appearing, a
 * timer's Enabled flag, database rows, portal tiles, or a stub browser's record file. Because the
 * fixture is shared, tests that change files, the static URL, the timer or PATH put them back in a
 * finally block.
 */
using System;
using System.IO;
using FrameWork;
using Xunit;

/// <summary>What frmMain asks of the outside: the update list, the advertisement page, a web game's icons, the browser.</summary>
[Collection("app")]
public class OutsideTests
{
    private readonly AppFixture app;

    public OutsideTests(AppFixture app)
    {
        this.app = app;
    }

    [Fact]
    public void UpdateCheckStartsAutoUpdateOnlyForAnotherVersion()
    {
        // The local list's Url is a file URI of the server folder, so UpLoad compares against a
        // copy the test controls; shipped keeps the original text for the finally block.
        string local = Path.Combine(app.Dir, "UpdateList.xml"), log = Path.Combine(app.Dir, "AutoUpdate.log");
        string server = Path.Combine(app.Dir, "update");
        string shipped = File.ReadAllText(local);
        Directory.CreateDirectory(server);
        try
        {
            File.WriteAllText(local, "<AutoUpdater><Url>" + new Uri(server).AbsoluteUri + "</Url><Version>1.0.0</Version></AutoUpdater>");
            File.WriteAllText(Path.Combine(server, "UpdateList.xml"), "<AutoUpdater><Version>1.0.0</Version></AutoUpdater>");
            // Deleting the log first makes its appearance the only sign that the updater was
            // started.
            File.Delete(log);
            app.Main.UpLoad();
            // Local 1.0.0 and server 1.0.0 match, so passing means the log stays absent for the
            // whole 1500 ms wait.
            Assert.False(AppFixture.WaitFor(() => File.Exists(log), 1500));

            // Server 1.0.1 now differs from local 1.0.0, so the same call must start the updater
            // and the log must appear.
            File.WriteAllText(Path.Combine(server, "UpdateList.xml"), "<AutoUpdater><Version>1.0.1</Version></AutoUpdater>");
            app.Main.UpLoad();
            Assert.True(AppFixture.WaitFor(() => File.Exists(log)));
        }
        finally
        {
            File.WriteAllText(local, shipped);
        }
    }

    [Fact]
    public void TheAdTimerStartsOnlyWhenTheAdPageAnswers()
    {
        // Url._Url is static and shared by all tests, so its old value is kept in root and
        // restored afterwards.
        string root = Url._Url, site = Path.Combine(app.Dir, "adsite");
        // Each call reads the private Timer control's Enabled flag through app.Ui.
        Func<bool> timer = () => app.Ui(() => ((System.Windows.Forms.Timer)app.Get("Timer")).Enabled);
        try
        {
            // With no site folder the advertisement page cannot answer, so TimerAD must leave the
            // timer off.
            if (Directory.Exists(site)) Directory.Delete(site, true);
            Url._Url = new Uri(site + "/").AbsoluteUri;
            app.Main.TimerAD();
            Assert.False(timer());

            // Once gamebox/rightad.htm exists under the site, the same call must enable the timer.
            Directory.CreateDirectory(Path.Combine(site, "gamebox"));
            File.WriteAllText(Path.Combine(site, "gamebox/rightad.htm"), "<html></html>");
            app.Main.TimerAD();
            Assert.True(timer());
        }
        finally
        {
            // Stopping the timer keeps it from running on into later tests that share the window.
            app.Ui(() => ((System.Windows.Forms.Timer)app.Get("Timer")).Stop());
            Url._Url = root;
        }
    }

    [Fact]
    public void AWebGameFromThePortalIsSavedOnceWithItsIcons()
    {
        // Clearing the library first leaves this game as the only saved entry in the tile check
        // below.
        app.Clear();
        string icons = Path.Combine(app.Dir, "webicons"), dir = Path.Combine(app.Dir, "Games/Web");
        Directory.CreateDirectory(icons);
        AppFixture.Icon(Path.Combine(icons, "game.png"));
        AppFixture.Icon(Path.Combine(icons, "web.png"));
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        // As WB_Game_NewWindow sets them for a type 2 link.
        app.Main.GameType = "2";
        app.Main.GameID = "55";
        app.Main.GameName = "Web";
        app.Main.GameSwf = "http://game.example/web.htm";
        // Both icons are file URIs of generated PNGs; the save must store them as GameIco.jpg and
        // WebIco.jpg in Games/Web, the folder matching GameName.
        app.Main.GameIco = new Uri(Path.Combine(icons, "game.png")).AbsoluteUri;
        app.Main.Ico = new Uri(Path.Combine(icons, "web.png")).AbsoluteUri;
        app.Main.GameWebUrl = "http://game.example/";
        app.Main.GameContact = "http://game.example/qq";
        app.Main.GameMoney = "http://game.example/pay";

        // Two saves of GameID 55 must still leave exactly one row.
        app.Call("WebGameSave");
        app.Call("WebGameSave");
        Assert.True(File.Exists(Path.Combine(dir, "GameIco.jpg")));
        Assert.True(File.Exists(Path.Combine(dir, "WebIco.jpg")));
        Assert.Equal("1", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "55"));
        Assert.Equal("http://game.example/", app.Value("Select GameWebUrl From GameSave Where GameID = @GameID", "@GameID", "55"));
        Assert.Equal("http://game.example/qq", app.Value("Select GameContact From GameSave Where GameID = @GameID", "@GameID", "55"));
        Assert.Equal("http://game.example/pay", app.Value("Select GameMoney From GameSave Where GameID = @GameID", "@GameID", "55"));
        app.Click("Pic_Me_All_Click");
        Assert.Equal(new[] { "Web", "更多游戏" }, app.Tiles());

        // A name that leads out of the Games folder saves nothing.
        app.Main.GameID = "56";
        // "../Web" would lead out of Games, so the save is refused and no row for 56 appears.
        app.Main.GameName = "../Web";
        app.Call("WebGameSave");
        Assert.Equal("0", app.Value("Select Count(1) From GameSave Where GameID = @GameID", "@GameID", "56"));
    }

    [Fact]
    public void WebsiteAndHelpOpenTheirAddressesInIexplore()
    {
        string browser = app.Program("iexplore"), path = Environment.GetEnvironmentVariable("PATH");
        File.Delete(browser + ".ran");
        // Putting the stub's folder ahead of the rest of PATH makes a launch by the bare name
        // iexplore reach the stub.
        Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(browser) + ":" + path);
        try
        {
            app.Click("官方网站ToolStripMenuItem_Click");
            Assert.True(AppFixture.WaitFor(() => File.Exists(browser + ".ran")));
            app.Click("帮助建议HToolStripMenuItem_Click");
            // Waiting for two lines ensures the second launch is recorded before the order is
            // compared: site address first, then help.
            Assert.True(AppFixture.WaitFor(() => File.ReadAllLines(browser + ".ran").Length == 2));
            Assert.Equal(new[] { Common.GameHttp, Common.GameHelp }, File.ReadAllLines(browser + ".ran"));
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
    }
}
