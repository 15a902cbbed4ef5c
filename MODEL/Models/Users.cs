/*
 * Plain data holder pairing an account string with a second string field, without logic.
 */
namespace Models
{
    public class Users
    {
        /// <summary>
        /// 账号
        /// </summary>
        public string stu_user;

        public string stu_pwd;
    }
}
