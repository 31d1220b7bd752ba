using System.Drawing;

namespace Starts.Controls
{
    /// <summary>
    /// 从皮肤大图中裁切小图
    /// </summary>
    public class ImgXY
    {
        public static Image CutImg(Image img, Rectangle rect)
        {
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(img, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
