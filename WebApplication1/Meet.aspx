<%@ Page Title="会议详情" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="Meet.aspx.cs" Inherits="WebApplication1.Meet" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>会议详情</h2>
        <asp:Repeater ID="Repeater1" runat="server">
            <ItemTemplate>
                <p>会议室：<%# Eval("m_meetingroom") %></p>
                <p>主办部门：<%# Eval("m_chargedept") %></p>
                <p>会议主题：<%# Eval("m_topicmeeting") %></p>
                <p>会议类型：<%# Eval("m_naturemeeting") %></p>
                <p>主持人：<%# Eval("m_hostmeeting") %></p>
                <p>开始时间：<%# Eval("m_starttime") %></p>
                <p>结束时间：<%# Eval("m_endtime") %></p>
                <p>会议概要：<%# Eval("m_main") %></p>
            </ItemTemplate>
        </asp:Repeater>
        <p>会议状态：<asp:RadioButton ID="rdb_id1" runat="server" GroupName="state" Text="未开" />
            <asp:RadioButton ID="rdb_id2" runat="server" GroupName="state" Text="已开" /></p>
        <p><asp:Button ID="btn" runat="server" Text="保存" OnClick="btn1_Click" /></p>
</asp:Content>
