<%@ Page Title="添加修改通讯录" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="添加修改通讯录.aspx.cs" Inherits="WebApplication1.添加修改通讯录" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>添加修改通讯录</h2>
        <p>姓名：<asp:TextBox ID="txtName" runat="server"></asp:TextBox></p>
        <p>成员：<asp:TextBox ID="txtMember" runat="server"></asp:TextBox></p>
        <p>部门：<asp:TextBox ID="txtDepart" runat="server"></asp:TextBox></p>
        <p>简介：<asp:TextBox ID="txtInfro" runat="server"></asp:TextBox></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" /></p>
</asp:Content>
