<%@ Page Title="通讯录" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="通讯录.aspx.cs" Inherits="WebApplication1.通讯录" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>通讯录</h2>
        <p>姓名：<asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
        <asp:GridView ID="gvwTel" runat="server" AutoGenerateColumns="False" OnRowCommand="gvwTel_RowCommand" OnRowDeleting="gvwTel_RowDeleting">
            <Columns>
                <asp:BoundField DataField="txname" HeaderText="姓名" />
                <asp:BoundField DataField="txmember" HeaderText="成员" />
                <asp:BoundField DataField="txuser" HeaderText="部门" />
                <asp:BoundField DataField="txintro" HeaderText="简介" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnEdit" runat="server" Text="修改" CommandName="Edit" CommandArgument='<%# Eval("txname") %>' />
                        <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
</asp:Content>
