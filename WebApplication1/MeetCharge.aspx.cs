/*
 * Publishes a new meeting. On first load only, Page_Load shows the current year in both labels and
 * preselects the start and end month, day, hour and minute lists at indexes equal to the current
 * values. Button1_Click copies the room, department, type and text fields into a model. It joins
 * each year label with its time lists into start and end strings, parses them to DateTime and
 * inserts the record. clearall then restores the defaults that Page_Load sets.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class MeetCharge : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Label1.Text = DateTime.Now.Year.ToString();
                Label2.Text = DateTime.Now.Year.ToString();
                // For month 3 this selects index 3, whatever text that item holds; the parsed time
                // below uses the item text, not the index.
                DropDownList5.SelectedIndex = DateTime.Now.Month;
                DropDownList6.SelectedIndex = DateTime.Now.Day;
                DropDownList10.SelectedIndex = DateTime.Now.Month;
                DropDownList11.SelectedIndex = DateTime.Now.Day;

                DropDownList12.SelectedIndex = DateTime.Now.Hour;
                DropDownList13.SelectedIndex = DateTime.Now.Minute;
                DropDownList14.SelectedIndex = DateTime.Now.Hour;
                DropDownList15.SelectedIndex = DateTime.Now.Minute;
            }
        }

        protected void DropDownList5_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            Models.T_Meeting model = new Models.T_Meeting();
            BLL.T_Meeting bll = new BLL.T_Meeting();
            model.m_meetingroom = this.DropDownList1.SelectedItem.Text;//会议室
            model.m_chargedept = this.DropDownList2.SelectedItem.Text;//主办部门

            model.m_naturemeeting = this.DropDownList3.SelectedItem.Text;//会议类型
            model.m_topicmeeting = this.TextBox1.Text;//会议主题
            model.m_hostmeeting = this.TextBox2.Text;//会议主持
            model.m_main = this.TextBox3.Text;//会议概要
            string s11;
            string s22;

            // Start uses Label2 with lists 5, 6, 12 and 13, and end uses Label1 with lists 10, 11,
            // 14 and 15; each string reads year年month月day日hour时minute分.
            s11 = Label2.Text + "年" + this.DropDownList5.SelectedItem.Text + "月" + this.DropDownList6.SelectedItem.Text + "日" + this.DropDownList12.SelectedItem.Text + "时" + this.DropDownList13.SelectedItem.Text + "分";
            s22 = Label1.Text + "年" + this.DropDownList10.SelectedItem.Text + "月" + this.DropDownList11.SelectedItem.Text + "日" + this.DropDownList14.SelectedItem.Text + "时" + this.DropDownList15.SelectedItem.Text + "分";



            // Convert.ToDateTime parses with the current culture and throws FormatException when
            // the joined text is not a recognized date, so nothing is inserted.
            model.m_starttime = Convert.ToDateTime(s11);
            model.m_endtime = Convert.ToDateTime(s22);

            // New meetings start as not held and not deleted.
            model.m_statemeeting = false;
            model.m_isdel = false;

            // clearall runs only after a successful insert, so the form keeps its input when the
            // insert fails.
            if (bll.insert(model))
            {
                clearall();
                Response.Write("<script>alert('会议发布成功！')</script>");
            }
            else
            {
                Response.Write("<script>alert('会议发布失败！')</script>");
            }
        }

        public void clearall()
        {
            this.TextBox1.Text = "";
            this.TextBox2.Text = "";

            this.TextBox3.Text = "";
            this.DropDownList1.SelectedIndex = 0;
            this.DropDownList2.SelectedIndex = 0;
            this.DropDownList3.SelectedIndex = 0;
            DropDownList5.SelectedIndex = DateTime.Now.Month;
            DropDownList6.SelectedIndex = DateTime.Now.Day;
            DropDownList10.SelectedIndex = DateTime.Now.Month;
            DropDownList11.SelectedIndex = DateTime.Now.Day;
            DropDownList12.SelectedIndex = DateTime.Now.Hour;
            DropDownList13.SelectedIndex = DateTime.Now.Minute;
            DropDownList14.SelectedIndex = DateTime.Now.Hour;
            DropDownList15.SelectedIndex = DateTime.Now.Minute;
        }
    }
}
