<%@ Page Title="部门管理" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="部门管理.aspx.cs" Inherits="WebApplication1.部门管理" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>部门管理</h2>
        <p>部门编号：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="btnLogin_Click" /></p>
        <asp:GridView ID="gvwDep" runat="server" AutoGenerateColumns="False" OnRowCommand="gvwDep_RowCommand" OnRowDeleting="gvwDep_RowDeleting">
            <Columns>
                <asp:BoundField DataField="deptid" HeaderText="部门编号" />
                <asp:BoundField DataField="deptname" HeaderText="部门名称" />
                <asp:BoundField DataField="deptintro" HeaderText="部门简介" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnEdit" runat="server" Text="修改" CommandName="Edit" CommandArgument='<%# Eval("deptid") %>' />
                        <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
</asp:Content>
