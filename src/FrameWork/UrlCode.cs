using System;
using System.Net;

namespace FrameWork
{
    public class UrlCode
    {
        //URL 编码（UTF-8）
        public static string UrlEncode(string str)
        {
            return Uri.EscapeDataString(str);
        }

        //地址能否访问
        public static bool IsExist(string url)
        {
            try
            {
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
