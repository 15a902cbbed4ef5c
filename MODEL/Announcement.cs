namespace MODEL
{
    /// <summary>
    /// news公告
    /// </summary>
    public class news
    {
        /// <summary>
        /// ID
        /// </summary>
        public string n_noticid;
        /// <summary>
        /// 发布公告主体
        /// </summary>
        public string n_theme;
        /// <summary>
        /// 发布内容主体
        /// </summary>
        public string n_content;
        /// <summary>
        /// 发布时间
        /// </summary>
        public string n_time;

        /// <summary>
        /// Stored as a plain string, like the other fields here; nothing in this class checks or
        /// loads a picture from it.
        /// </summary>
        public string n_picture;
    }
}
