using System;

namespace Models
{
   /// <summary>
   /// Nothing here enforces that m_endtime follows m_starttime; both default to DateTime.MinValue
   /// until set. The two bool flags default to false, so a new booking starts not deleted.
   /// </summary>
   public class T_Meeting
    {
        /// <summary>
        /// 会议室名称
        /// </summary>
       public string m_meetingroom;

       /// <summary>
       /// 负责单位
       /// </summary>
       public string m_chargedept;

       /// <summary>
       /// 会议主题
       /// </summary>
       public string m_topicmeeting;

       /// <summary>
       /// 会议性质
       /// </summary>
       public string m_naturemeeting;

       /// <summary>
       /// 主持人
       /// </summary>
       public string m_hostmeeting;

       /// <summary>
       /// 开始时间
       /// </summary>
       public DateTime m_starttime;

       /// <summary>
       /// 结束时间
       /// </summary>
       public DateTime m_endtime;

       /// <summary>
       /// 会议报告
       /// </summary>
       public string m_main;

       /// <summary>
       /// 会议室状态
       /// </summary>
       public bool m_statemeeting;

       /// <summary>
       /// 删除状态
       /// </summary>
       public bool m_isdel;
    }
}
