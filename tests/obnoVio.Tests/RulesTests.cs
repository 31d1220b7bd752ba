/*
 * Checks two helpers the main window relies on, without the shared fixture: Ini's section-aware
 * reads and writes, and ImgXY.CutImg's cropping of a skin bitmap.
 */
using System.Drawing;
using System.IO;
using FrameWork;
using Starts.Controls;
using Xunit;

/// <summary>The rules the main window rests on: the ini file and the skin cut-outs.</summary>
public class RulesTests
{
    [Fact]
    public void IniWritesIntoItsSectionAndAddsWhatIsMissing()
    {
        string path = Path.GetTempFileName();
        // HotKey exists under both Other and Install, so the write must change only the Install
        // entry.
        File.WriteAllText(path, "[Other]\nHotKey=X\n[Install]\nHotKey=Ctrl + Alt + Z\n\n[Last]\nA=1\n");
        Ini ini = new Ini(path);

        ini.WriteValue("Install", "HotKey", "Alt + Q");
        // UpLoad is a missing key and New a missing section; both must be added.
        ini.WriteValue("Install", "UpLoad", "0");
        ini.WriteValue("New", "Key", "v");

        Assert.Equal("X", ini.ReadValue("Other", "HotKey"));
        Assert.Equal("Alt + Q", ini.ReadValue("Install", "HotKey"));
        Assert.Equal("0", ini.ReadValue("Install", "UpLoad"));
        Assert.Equal("1", ini.ReadValue("Last", "A"));
        Assert.Equal("v", ini.ReadValue("New", "Key"));
        Assert.Equal("", ini.ReadValue("Install", "Missing"));
        File.Delete(path);
    }

    [Fact]
    public void CutImgTakesTheRectangleOfTheSkin()
    {
        using (Bitmap skin = new Bitmap(40, 20))
        {
            // The red pixel at (25, 5) falls inside the rectangle starting at x 20, so it must
            // come out at (25 - 20, 5 - 0) = (5, 5).
            skin.SetPixel(25, 5, Color.Red);
            Bitmap cut = (Bitmap)ImgXY.CutImg(skin, new Rectangle(20, 0, 10, 10));
            Assert.Equal(new Size(10, 10), cut.Size);
            Assert.Equal(Color.Red.ToArgb(), cut.GetPixel(5, 5).ToArgb());
        }
    }
}
