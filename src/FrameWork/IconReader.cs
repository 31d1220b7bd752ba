using System.Drawing;

namespace FrameWork
{
    /// <summary>
    /// 读取文件的图标
    /// </summary>
    public class IconReader
    {
        public enum IconSize
        {
            Large = 0,
            Small = 1
        }

        //linkOverlay：是否带快捷方式箭头（此处不加）
        public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
        {
            int _Size = size == IconSize.Large ? 32 : 16;
            using (Icon icon = Icon.ExtractAssociatedIcon(name))
            {
                return new Icon(icon, _Size, _Size);
            }
        }
    }
}
