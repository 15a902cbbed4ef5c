/*
 * Forwards car queries and changes unchanged to one DAL.cars instance and returns that instance's
 * results.
 */
using System.Data;
using model;
using DAL;
namespace BLL
{
    public class CarManager
    {
        /// <summary>
        /// Created with the manager and shared by all of its calls.
        /// </summary>
        private DAL.cars c = new DAL.cars();
        public DataSet select(string strWhere)
        {
            return c.select(strWhere);
        }
        public bool insert(model.car mc)
        {
            return c.insert(mc);
        }
        public bool update(model.car mc, string oldcarid)
        {
            return c.update(mc, oldcarid);
        }
        public bool delete(string c_carID)
        {
            return c.delete(c_carID);
        }
        
    }
}
