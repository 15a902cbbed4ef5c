/*
 * Forwards geyan inserts, deletes and queries to one DAL.geyan instance, and offers no update.
 */
using System.Data;
using Models;
using MODEL;
using DAL;
namespace BLL
{
    public class geyan
    {
        private DAL.geyan gy = new DAL.geyan();
        public bool insert(MODEL.geyan mg)
        {
            return gy.insert(mg);
        }

        /// <summary>
        /// a_ID is passed on as given.
        /// </summary>
        public bool delete(string a_ID)
        {
            return gy.delete(a_ID);
        }


        public DataTable select(string strWhere)
        {
            return gy.select(strWhere);
        }
    }
}
