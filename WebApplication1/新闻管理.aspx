<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="新闻管理.aspx.cs" Inherits="WebApplication1.新闻管理" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>发布新闻</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="main.aspx">返回首页</a></p>
        <h2>发布新闻</h2>
        <p>主题：<asp:TextBox ID="txtTheme" runat="server"></asp:TextBox></p>
        <p>内容：<asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Rows="5" Columns="40"></asp:TextBox></p>
        <p>图片：<asp:TextBox ID="txtPic" runat="server"></asp:TextBox></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="发布" OnClick="btnAdd_Click" /></p>
    </form>
</body>
</html>
