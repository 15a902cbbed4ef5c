<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="新闻删除.aspx.cs" Inherits="WebApplication1.新闻删除" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>删除新闻</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="main.aspx">返回首页</a></p>
        <h2>删除新闻</h2>
        <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="SqlDataSource1">
            <Columns>
                <asp:BoundField DataField="n_noticid" HeaderText="编号" />
                <asp:BoundField DataField="n_theme" HeaderText="主题" />
                <asp:BoundField DataField="n_time" HeaderText="时间" />
                <asp:TemplateField HeaderText="删除">
                    <ItemTemplate><asp:CheckBox ID="chk_id" runat="server" /></ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ AppSettings:connstr %>"
            SelectCommand="select n_noticid, n_theme, n_time from T_News"></asp:SqlDataSource>
        <p><asp:Button ID="Button1" runat="server" Text="删除" OnClick="Button1_Click" /></p>
    </form>
</body>
</html>
