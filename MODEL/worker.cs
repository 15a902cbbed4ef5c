namespace model
{
    /// <summary>
    /// 员工信息
    /// </summary>
    public class worker
    {
        /// <summary>
        /// 员工编号
        /// </summary>
        public string userid;
        /// <summary>
        /// 员工姓名
        /// </summary>
        public string username;
        /// <summary>
        /// 性别
        /// </summary>
        public string usersex;
        /// <summary>
        /// 生日
        /// </summary>
        public string userbirthday;
        /// <summary>
        /// 职位
        /// </summary>
        public string userzhiwei;
        /// <summary>
        /// 学历
        /// </summary>
        public string userschool;
        /// <summary>
        /// 电话
        /// </summary>
        public string usertel;
    }
}
