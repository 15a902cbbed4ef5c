<%@ Page Title="添加修改部门" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="添加修改部门.aspx.cs" Inherits="WebApplication1.添加修改部门" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>添加修改部门</h2>
        <p>部门编号：<asp:TextBox ID="txtNum" runat="server"></asp:TextBox></p>
        <p>部门名称：<asp:TextBox ID="txtNam" runat="server"></asp:TextBox></p>
        <p>部门简介：<asp:TextBox ID="txtInfo" runat="server"></asp:TextBox></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="保存" OnClick="btnAdd_Click" />
            <asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" /></p>
</asp:Content>
