/*
 * Forwards meeting inserts, deletes, updates and queries unchanged to one DAL.T_Meeting instance
 * and returns its results without converting anything.
 */
using System.Data;
using Models;
using DAL;
namespace BLL
{
    public class T_Meeting
    {
        private DAL.T_Meeting me = new DAL.T_Meeting();
        public bool insert(Models.T_Meeting meet)
         {
             return me.insert(meet);
         }

        public bool delete(string index)
        { 
            return me.delete(index); 
        }

        /// <summary>
        /// Unlike delete, which takes a string, update passes an int auto through unchanged.
        /// </summary>
        public bool update(Models.T_Meeting meet, int auto)
        { 
            return me.update(meet, auto); 
        }

        public DataTable select(string strWhere)
        {
            return me.select(strWhere);
        }

    }
}
