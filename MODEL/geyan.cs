namespace MODEL
{
    /// <summary>
    /// 格言
    /// </summary>
    public class geyan
    {
        /// <summary>
        /// ID
        /// </summary>
        public string Id;
        /// <summary>
        /// 格言主体
        /// </summary>
        public string a_theme;
        /// <summary>
        /// 格言内容
        /// </summary>
        public string a_content;
        /// <summary>
        /// 发布时间
        /// </summary>
        public string a_time;
    }
}
