namespace TaobaoSEO
{
    /// <summary>
    /// Settings of the business-advisor (sycm) log-in: its cookie, its token, which host it is
    /// on and how many pages a list job reads. The log-in window fills them.
    /// </summary>
    public static class GlobalSettings
    {
        /// <summary>The sycm cookie; empty means not logged in.</summary>
        public static string DefaultText = "";

        /// <summary>The sycmToken the log-in read.</summary>
        public static string Token = "";

        /// <summary>0: sycm.taobao.com; anything else: sycm.sj.tmall.com.</summary>
        public static int Offset = 0;

        /// <summary>Pages a list job reads.</summary>
        public static int PageLimit = 0;

        /// <summary>The sycmToken sent with every sycm request.</summary>
        public static string GetSetting()
        {
            return Token;
        }
    }
}
