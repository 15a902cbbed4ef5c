/*
 * Forwards news inserts, deletes and filtered queries unchanged to a DAL.news instance the object
 * creates; this class offers no update method.
 */
using System.Data;
using MODEL;
using DAL;
namespace BLL
{
    public class news
    {
       private DAL.news dn = new DAL.news();
       public bool insert(MODEL.news neww)
       {
           return dn.insert(neww);
       }

       public bool delete(string n_noticid)
       {
           return dn.delete(n_noticid);
       }

       public DataTable select(string strWhere)
       {
           return dn.select(strWhere);
       }
    }
}
