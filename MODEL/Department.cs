namespace Model
{
    /// <summary>
    /// 部门信息
    /// </summary>
    public class dept
    {
        /// <summary>
        /// 部门编号
        /// </summary>
        public string deptid;
        /// <summary>
        /// 部门名称
        /// </summary>
        public string deptname;
        /// <summary>
        /// 部门简介
        /// </summary>
        public string deptintro;
    }
}
