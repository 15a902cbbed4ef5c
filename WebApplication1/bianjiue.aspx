<%@ Page Title="员工信息" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="bianjiue.aspx.cs" Inherits="WebApplication1.bianjiue" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>员工信息</h2>
        <p>员工编号：<asp:TextBox ID="Textid" runat="server"></asp:TextBox></p>
        <p>姓名：<asp:TextBox ID="Textname" runat="server"></asp:TextBox></p>
        <p>性别：<asp:DropDownList ID="usersex" runat="server"><asp:ListItem>男</asp:ListItem><asp:ListItem>女</asp:ListItem></asp:DropDownList></p>
        <p>生日：<asp:TextBox ID="userbir" runat="server"></asp:TextBox> <asp:Label ID="label1" runat="server" Text="如：1990-01-01"></asp:Label></p>
        <p>职位：<asp:TextBox ID="userzhiwei" runat="server"></asp:TextBox></p>
        <p>学历：<asp:TextBox ID="userschool" runat="server"></asp:TextBox></p>
        <p>电话：<asp:TextBox ID="usertel" runat="server"></asp:TextBox></p>
        <p><asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" /></p>
</asp:Content>
