using System;
using System.IO;
using FrameWork;
using Xunit;

/// <summary>What frmMain asks of the outside: the update list and the advertisement page.</summary>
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
        string local = Path.Combine(app.Dir, "UpdateList.xml"), log = Path.Combine(app.Dir, "AutoUpdate.log");
        string server = Path.Combine(app.Dir, "update");
        string shipped = File.ReadAllText(local);
        Directory.CreateDirectory(server);
        try
        {
            File.WriteAllText(local, "<AutoUpdater><Url>" + new Uri(server).AbsoluteUri + "</Url><Version>1.0.0</Version></AutoUpdater>");
            File.WriteAllText(Path.Combine(server, "UpdateList.xml"), "<AutoUpdater><Version>1.0.0</Version></AutoUpdater>");
            File.Delete(log);
            app.Main.UpLoad();
            Assert.False(AppFixture.WaitFor(() => File.Exists(log), 1500));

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
        string root = Url._Url, site = Path.Combine(app.Dir, "adsite");
        Func<bool> timer = () => app.Ui(() => ((System.Windows.Forms.Timer)app.Get("Timer")).Enabled);
        try
        {
            if (Directory.Exists(site)) Directory.Delete(site, true);
            Url._Url = new Uri(site + "/").AbsoluteUri;
            app.Main.TimerAD();
            Assert.False(timer());

            Directory.CreateDirectory(Path.Combine(site, "gamebox"));
            File.WriteAllText(Path.Combine(site, "gamebox/rightad.htm"), "<html></html>");
            app.Main.TimerAD();
            Assert.True(timer());
        }
        finally
        {
            app.Ui(() => ((System.Windows.Forms.Timer)app.Get("Timer")).Stop());
            Url._Url = root;
        }
    }
}
