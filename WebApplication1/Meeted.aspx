<%@ Page Title="已开会议" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="Meeted.aspx.cs" Inherits="WebApplication1.Meeted" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>已开会议</h2>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1"
            OnSelectedIndexChanged="GridView1_SelectedIndexChanged" OnRowDeleting="GridView1_RowDeleting" OnRowDeleted="GridView1_RowDeleted">
            <Columns>
                <asp:BoundField DataField="m_autoID" HeaderText="编号" />
                <asp:BoundField DataField="m_meetingroom" HeaderText="会议室" />
                <asp:BoundField DataField="m_topicmeeting" HeaderText="会议主题" />
                <asp:BoundField DataField="m_hostmeeting" HeaderText="主持人" />
                <asp:BoundField DataField="m_starttime" HeaderText="开始时间" />
                <asp:BoundField DataField="m_endtime" HeaderText="结束时间" />
                <asp:TemplateField HeaderText="查看"><ItemTemplate><asp:CheckBox ID="chk_id1" runat="server" /></ItemTemplate></asp:TemplateField>
                <asp:TemplateField HeaderText="删除"><ItemTemplate><asp:CheckBox ID="chk_id2" runat="server" /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ AppSettings:connstr %>"
            SelectCommand="select m_autoID, m_meetingroom, m_topicmeeting, m_hostmeeting, m_starttime, m_endtime from T_Meeting where m_statemeeting = 1"></asp:SqlDataSource>
        <p>
            <asp:Button ID="Button3" runat="server" Text="查看" OnClick="Button3_Click" />
            <asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" />
        </p>
</asp:Content>
