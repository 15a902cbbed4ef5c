/*
 * Hands employee queries, inserts, updates and deletes to a DAL.worker instance made with the
 * object, and returns its results unchanged.
 */
using System.Data;
using model;
using DAL;
namespace BLL
{
    public class worker
    {
        private DAL.worker dw = new DAL.worker();
        public DataSet select(string strWhere)
        {
            return dw.select(strWhere);
        }
        public bool insert(model.worker mw)
        {
            return dw.insert(mw);
        }
        /// <summary>
        /// olduserid picks the row to rewrite, so mw.userid may differ from it and rename the key.
        /// </summary>
        public bool update(model.worker mw, string olduserid)
        {
            return dw.update(mw, olduserid);
        }
        public bool delete(string userid)
        {
            return dw.delete(userid);
        }
        
    }
}
