using System.Data;
using DAL;
namespace BLL
{
    public class Users
    {
        private DAL.Users us = new DAL.Users();

        public DataTable select(string strWhere)
        {
            return us.select(strWhere);
        }

        public bool insert(Models.Users inst)
        {
            return us.insert(inst);
        }
    }
}
