namespace Model
{
    /// <summary>
    /// 通讯录
    /// </summary>
    public class tel
    {
        /// <summary>
        /// 姓名
        /// </summary>
        public string txname;
        /// <summary>
        /// 成员
        /// </summary>
        public string txmember;
        /// <summary>
        /// 用户
        /// </summary>
        public string txuser;
        /// <summary>
        /// 简介
        /// </summary>
        public string txintro; 
    }
}
