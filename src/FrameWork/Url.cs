/*
 * Builds the page addresses the program loads from one shared, writable base address held in
 * static fields. Most properties append a fixed path to _Url each time they are read, so assigning
 * a new _Url redirects them at once. DJGame and WLGame return fixed addresses instead.
 */
namespace FrameWork
{
    public sealed class Url
    {

        /// <summary>
        /// The base ends with a slash because the appended paths have none; a base without it would
        /// join paths wrongly.
        /// </summary>
        public static string _Url = "http://www.gamesite.example/";
        public static string _UrlDown = "http://www.gamesite.example/";
        public static string ServiceUrl
        {
            get { return _Url; }
        }

        public static string SmallGame
        {
            get { return _Url + "gamebox/up_templete.html"; }
        }

        public static string RMGame
        {
            get { return _Url + "gamebox/r.htm"; }
        }

        public static string DJGame
        {
            // Fixed address not built from _Url, so changing the base does not affect it.
            get { return "http://box.gamehub.example"; }
        }

        public static string WLGame
        {
            get { return "http://box.gamehub.example/?a=1"; }
        }

        public static string WYGame
        {
            get { return _Url + "boxweb/index.htm"; }
        }

        public static string ZTGame
        {
            get { return _Url + "fd_tag/static/left/0/0.html"; }
        }

        public static string SearchGame
        {
            get { return _Url + "gamebox/search_iframe.php"; }
        }

        public static string ADGame
        {
            get { return _Url + "gamebox/downad.htm"; }
        }

        public static string RightADGame
        {
            get { return _Url + "gamebox/rightad.htm"; }
        }

        public static string MainGame
        {
            get { return _Url + "home/space1.php"; }
        }

        public static string LoginGame
        {
            // Differs from RegeditGame only in the fixed ac query value.
            get { return _Url + "home/zhuce.php?ac=a607f96e13db69ccc3256b4a55788e2ff"; }
        }

        public static string RegeditGame
        {
            get { return _Url + "home/zhuce.php?ac=ede221a08b7d19d875e816c6dac4f4def"; }
        }

        public static string PassWordtGame
        {
            get { return _Url + "home/do.php?ac=lostpasswd"; }
        }
        
        /// <summary>
        /// Every member is static, so instances carry no state.
        /// </summary>
        public Url()
        {
        }

    }
}
