/*
 * Passes department inserts, updates, deletes and queries straight through to one DAL.dept
 * instance held per object, and returns its results unchanged.
 */
using System.Data;
using Model;
using DAL;
namespace BLL
{
    public class dept
    {
        /// <summary>
        /// Created along with each BLL.dept object and never replaced.
        /// </summary>
        private DAL.dept depp = new DAL.dept();
        public bool insert(Model.dept ddep)
        {
            return depp.insert(ddep);
        }

        public bool update(Model.dept ddep, string olddept)
        {
            return depp.update(ddep, olddept);
        }

        public bool delete(string deptid)
        {
            return depp.delete(deptid);
        }
        public DataTable select(string strWhere)
        {
            return depp.select(strWhere);
        }
    }
}
