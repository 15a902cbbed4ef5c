<%@ Page Title="员工信息" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="usermessage.aspx.cs" Inherits="WebApplication1.usermessage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>员工信息</h2>
        <p>员工编号：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
        <asp:GridView ID="gvwDep" runat="server" AutoGenerateColumns="False" OnRowCommand="gvwDep_RowCommand" OnRowDeleting="gvwDep_RowDeleting">
            <Columns>
                <asp:BoundField DataField="userid" HeaderText="员工编号" />
                <asp:BoundField DataField="username" HeaderText="姓名" />
                <asp:BoundField DataField="usersex" HeaderText="性别" />
                <asp:BoundField DataField="userbirthday" HeaderText="生日" />
                <asp:BoundField DataField="userzhiwei" HeaderText="职位" />
                <asp:BoundField DataField="userschool" HeaderText="学历" />
                <asp:BoundField DataField="usertel" HeaderText="电话" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnEdit" runat="server" Text="修改" CommandName="Edit" CommandArgument='<%# Eval("userid") %>' />
                        <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
</asp:Content>
