namespace FrameWork
{
    /// <summary>
    /// Holds only static read-only properties, so callers read them through the type name, and
    /// sealed prevents subclassing.
    /// </summary>
    public sealed class Common
    {
        /// <summary>
        /// 大厅名称
        /// </summary>
        public static string GameUserName
        {
            get
            {
                // Each call returns the same literal, and there is no setter, so the hall name
                // changes only by editing this string.
                return "星月棋牌厅";
            }
        }

        /// <summary>
        /// 游戏网站
        /// </summary>
        public static string GameHttp
        {
            get
            {
                return "http://www.gamehall.example";
            }
        }

        /// <summary>
        /// 帮助中心
        /// </summary>
        public static string GameHelp
        {
            get
            {
                // Returns the same address as GameHttp, so both properties lead to one site.
                return "http://www.gamehall.example";
            }
        }
    }
}
