/*
 * Drive the single frmMain shared through AppFixture by invoking its private handlers on the UI
 * thread. Each test then checks the library's tiles, the enabled state of the paging labels and
 * menu items, and the rows left in GameSave. Rows are inserted directly with dates offset from one
 * fixed time, so the newest-first order each test expects is known in advance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FrameWork;
using Xunit;

/// <summary>The main window's library: views, paging, running, the entry menu, adding programs, the hotkey.</summary>
[Collection("app")]
public class LibraryTests
{
    private readonly AppFixture app;
    /// <summary>
    /// Tests add minutes or days to this time to fix the expected order.
    /// </summary>
    private static readonly DateTime Day = new DateTime(2026, 1, 1, 10, 0, 0);

    public LibraryTests(AppFixture app)
    {
        this.app = app;
        // xUnit builds a new instance per test, so each test starts with an empty GameSave table
        // and no recorded messages.
        app.Clear();
    }

    private bool Enabled(string label)
    {
        return app.Ui(() => ((Label)app.Get(label)).Enabled);
    }

    [Fact]
    public void StartShowsTheFirstPageWithTheExtraTile()
    {
        app.AddRow("Alpha", "1", "0", "a.swf", Day);
        app.Click("Pic_Me_All_Click");
        Assert.Equal(new[] { "Alpha", "更多游戏" }, app.Tiles());
        Assert.Equal(Common.GameUserName, app.Ui(() => app.Main.Text));
    }

    [Fact]
    public void PagingWalksTheViewAndEachViewFilters()
    {
        // The test creates 45 rows, one minute apart; G00–G02 are favourites (GameSC "1"). At 20
        // tiles a page, the pages are G44–G25, G24–G05 and G04–G00.
        for (int i = 0; i < 45; i++)
        {
            app.AddRow("G" + i.ToString("00"), "1", i < 3 ? "1" : "0", "g.swf", Day.AddMinutes(i));
        }
        string keep = app.Program("keep"), gone = app.Program("gone");
        app.AddRow("keep", "", "3", keep, Day);
        app.AddRow("gone", "", "3", gone, Day);
        // Deleting the file leaves a row that points at nothing.
        File.Delete(gone);

        app.Click("Pic_Me_All_Click");
        List<string> first = app.Tiles();
        Assert.Equal(20, first.Count);
        Assert.Equal("G44", first[0]);
        Assert.Equal("G25", first[19]);
        Assert.False(Enabled("ListPage"));
        Assert.True(Enabled("nextPage"));

        app.Click("nextPage_Click");
        Assert.Equal("G24", app.Tiles()[0]);
        Assert.Equal("G05", app.Tiles()[19]);
        app.Click("EndPage_Click");
        // The last page holds 45 − 40 = 5 tiles.
        Assert.Equal(new[] { "G04", "G03", "G02", "G01", "G00" }, app.Tiles());
        Assert.False(Enabled("nextPage"));
        Assert.True(Enabled("prevPage"));
        app.Click("prevPage_Click");
        Assert.Equal("G24", app.Tiles()[0]);
        app.Click("prevPage_Click");
        Assert.Equal("G44", app.Tiles()[0]);
        app.Click("EndPage_Click");
        // ListPage returns from the last page to the first, so the tiles must match those read at
        // the start.
        app.Click("ListPage_Click");
        Assert.Equal(first, app.Tiles());

        app.Click("Pic_Me_Per_Click");
        // Only the three favourites remain, newest first, followed by the extra tile.
        Assert.Equal(new[] { "G02", "G01", "G00", "更多游戏" }, app.Tiles());

        // A local program whose file is gone loses its row when the view is read.
        app.Click("Pic_Me_AppBox_Click");
        Assert.Equal(new[] { "keep", "添加本地游戏" }, app.Tiles());
        Assert.Equal("0", app.Value("Select Count(1) From GameSave Where GameSwf = @GameSwf", "@GameSwf", gone));
    }

    [Fact]
    public void RunningALocalProgramStartsItAndMovesItToTheFront()
    {
        string older = app.Program("older");
        app.AddRow("newer", "", "3", app.Program("newer"), Day.AddDays(1));
        app.AddRow("older", "", "3", older, Day);
        // The script appends to its .ran file, so a file left by an earlier run is removed to make
        // the wait depend on this run alone.
        File.Delete(older + ".ran");
        app.Click("Pic_Me_AppBox_Click");
        Assert.Equal("newer", app.Tiles()[0]);

        app.Select("older");
        app.Click("运行游戏ToolStripMenuItem1_Click");
        // WaitFor polls for up to ten seconds.
        Assert.True(AppFixture.WaitFor(() => File.Exists(older + ".ran")));
        app.Click("Pic_Me_AppBox_Click");
        // After it runs, the older program is expected ahead of the one with the later date.
        Assert.Equal(new[] { "older", "newer", "添加本地游戏" }, app.Tiles());
    }

    [Fact]
    public void EntryMenuKeepsFavouritesAndDeletesTheGameWithItsFolder()
    {
        app.AddRow("Fav", "1", "0", "f.swf", Day);
        app.Click("Pic_Me_All_Click");
        app.Select("Fav");
        app.Click("收藏游戏ToolStripMenuItem_Click");
        Assert.Equal("1", app.Value("Select GameSC From GameSave Where GameName = @GameName", "@GameName", "Fav"));
        app.Click("删除收藏ToolStripMenuItem_Click");
        Assert.Equal("0", app.Value("Select GameSC From GameSave Where GameName = @GameName", "@GameName", "Fav"));

        app.Click("删除游戏ToolStripMenuItem_Click");
        Assert.Equal("0", app.Value("Select Count(1) From GameSave Where GameName = @GameName", "@GameName", "Fav"));
        Assert.False(Directory.Exists(Path.Combine(app.Dir, "Games/Fav")));
        Assert.Equal(new[] { "更多游戏" }, app.Tiles());
    }

    [Fact]
    public void EntryMenuAdaptsToLocalProgramsAndWebGames()
    {
        app.AddRow("Web", "2", "0", "http://game.example/web.htm", Day);
        app.AddRow("Tool", "", "3", app.Program("tool"), Day);
        Func<string, bool> item = name => app.Ui(() => ((ToolStripItem)app.Get(name)).Enabled);
        Func<string, bool> shown = name => app.Ui(() => ((ToolStripItem)app.Get(name)).Visible);
        Action rightClick = () => app.Ui(() =>
        {
            ListView lv = (ListView)app.Get("LsView");
            System.Drawing.Rectangle r = lv.FocusedItem.Bounds;
            // The click is aimed at the centre of the focused tile's bounds so that it lands on
            // that tile. The menu is closed afterwards so it does not stay open into the next
            // step.
            app.Call("LsView_MouseClick", lv, new MouseEventArgs(MouseButtons.Right, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0));
            ((ContextMenuStrip)app.Get("Ls_Menu")).Close();
        });

        app.Click("Pic_Me_All_Click");
        app.Select("Web");
        rightClick();
        Assert.False(item("游戏介绍ToolStripMenuItem1"));
        Assert.False(item("打开目录ToolStripMenuItem"));
        Assert.True(item("收藏游戏ToolStripMenuItem"));
        Assert.False(item("删除收藏ToolStripMenuItem"));

        app.Click("Pic_Me_AppBox_Click");
        app.Select("Tool");
        rightClick();
        Assert.False(shown("收藏游戏ToolStripMenuItem"));
        Assert.Equal("运行", app.Ui(() => ((ToolStripItem)app.Get("运行游戏ToolStripMenuItem")).Text));
    }

    [Fact]
    public void DroppingAnExeOrALnkAddsTheProgramOnce()
    {
        string exe = app.Program("dropped"), target = app.Program("linked");
        string lnk = Path.Combine(app.Dir, "apps/linked.lnk");
        File.WriteAllBytes(lnk, Shortcut(target));
        app.Click("Pic_Me_AppBox_Click");
        Action<string> drop = path => app.Call("Pan_Tab_Me_DragDrop", app.Main,
            new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));

        // Each path is dropped twice. The expected result is one row for each, plus three tiles:
        // the two programs and the add tile.
        drop(exe);
        drop(exe);
        drop(lnk);
        drop(lnk);
        Assert.Equal("1", app.Value("Select Count(1) From GameSave Where GameSC = '3' and GameSwf = @GameSwf", "@GameSwf", exe));
        // A dropped .lnk is counted under its target's path, not the link's own path.
        Assert.Equal("1", app.Value("Select Count(1) From GameSave Where GameSC = '3' and GameSwf = @GameSwf", "@GameSwf", target));
        Assert.Equal(3, app.Tiles().Count);
    }

    /// <summary>A Shell Link file whose LinkInfo names the target's local path.</summary>
    private static byte[] Shortcut(string target)
    {
        // The target is followed by two NULs. The first ends the local base path; the second is an
        // empty common path suffix.
        byte[] path = System.Text.Encoding.UTF8.GetBytes(target + "\0\0");
        // The buffer holds the 0x4C-byte header, then a 0x1C-byte LinkInfo header, then the
        // strings.
        byte[] lnk = new byte[0x4C + 0x1C + path.Length];
        BitConverter.GetBytes(0x4C).CopyTo(lnk, 0);
        // Only the LinkInfo flag (0x2) is set, with no ID list, so LinkInfo starts right at 0x4C.
        BitConverter.GetBytes(0x2).CopyTo(lnk, 0x14);
        // The fields, in order, are size, header size, flags, volume ID offset, base path offset,
        // network offset and suffix offset. For an 8-byte target the path array is 10 bytes, so
        // the suffix offset is 0x1C + 9, the second NUL.
        int[] info = { lnk.Length - 0x4C, 0x1C, 1, 0, 0x1C, 0, 0x1C + path.Length - 1 };
        for (int i = 0; i < info.Length; i++) BitConverter.GetBytes(info[i]).CopyTo(lnk, 0x4C + 4 * i);
        path.CopyTo(lnk, 0x4C + 0x1C);
        return lnk;
    }

    [Fact]
    public void TheHotkeyHidesAndShowsTheWindows()
    {
        Func<bool> send = () => app.Ui(() =>
        {
            // 0x0312 is WM_HOTKEY, carrying the id in _Hotkey. It is passed straight to the form's
            // message filter.
            Message m = Message.Create(app.Main.Handle, 0x0312, (IntPtr)(int)app.Get("_Hotkey"), IntPtr.Zero);
            ((IMessageFilter)app.Get("hotkey")).PreFilterMessage(ref m);
            return app.Main.Visible;
        });
        // The first message is expected to hide the window and the second to show it again.
        Assert.False(send());
        Assert.True(send());
    }
}
