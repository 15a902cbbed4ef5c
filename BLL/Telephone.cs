/*
 * Forwards tel inserts, updates, deletes and queries unchanged to one DAL.tel instance and returns
 * its results.
 */
using System.Data;
using Model;
using DAL;
namespace BLL
{
    public class tel
    {
        private DAL.tel dt = new DAL.tel();
        public bool insert(Model.tel mt)
        {
            return dt.insert(mt);
        }

        public bool update(Model.tel mt, string oldtxname)
        {
            return dt.update(mt, oldtxname);
        }

        public bool delete(string txname)
        {
            return dt.delete(txname);
        }

        /// <summary>
        /// strWhere goes to the data layer as given, and nothing here checks it.
        /// </summary>
        public DataTable select(string strWhere)
        {
            return dt.select(strWhere);
        }
    }
}
