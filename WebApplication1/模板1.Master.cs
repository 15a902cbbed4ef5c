/*
 * Master page whose load handler and the change handlers of its two drop-downs have empty bodies,
 * so selecting an item posts back without effect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


namespace WebApplication1
{
    public partial class 模板1 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void ddlist1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        protected void ddlist2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
