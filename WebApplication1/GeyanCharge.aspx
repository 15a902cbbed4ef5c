<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GeyanCharge.aspx.cs" Inherits="WebApplication1.GeyanCharge" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>格言管理</title>
</head>
<body>
    <form id="form1" runat="server">
        <p><a href="main.aspx">返回首页</a></p>
        <h2>格言管理</h2>
        <p>主题：<asp:TextBox ID="geyanTheme" runat="server"></asp:TextBox></p>
        <p>内容：<asp:TextBox ID="geyanContent" runat="server" TextMode="MultiLine" Rows="3" Columns="40"></asp:TextBox></p>
        <p><asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
           <asp:Button ID="btnDle" runat="server" Text="删除" OnClick="btnDle_Click" /></p>
    </form>
</body>
</html>
