<%@ Page Title="车辆管理" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="secar.aspx.cs" Inherits="WebApplication1.secar" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>车辆管理</h2>
        <p>车牌号：<asp:TextBox ID="TextBox2" runat="server"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" Text="查询" OnClick="Button1_Click" /></p>
        <asp:GridView ID="gvwDep" runat="server" AutoGenerateColumns="False" OnRowCommand="gvwDep_RowCommand" OnRowDeleting="gvwDep_RowDeleting">
            <Columns>
                <asp:BoundField DataField="c_carID" HeaderText="车牌号" />
                <asp:BoundField DataField="c_cartype" HeaderText="品牌" />
                <asp:BoundField DataField="c_driver" HeaderText="司机" />
                <asp:BoundField DataField="c_stau" HeaderText="状态" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:Button ID="btnEdit" runat="server" Text="修改" CommandName="Edit" CommandArgument='<%# Eval("c_carID") %>' />
                        <asp:Button ID="btnDelete" runat="server" Text="删除" CommandName="Delete" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" /></p>
</asp:Content>
