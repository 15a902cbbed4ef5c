<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WebApplication1._Default" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>用户登录</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>用户登录</h2>
        <p>用户名：<asp:TextBox ID="Text_User" runat="server"></asp:TextBox></p>
        <p>密　码：<asp:TextBox ID="Text_Pwd" runat="server" TextMode="Password"></asp:TextBox></p>
        <p><asp:Button ID="bton1" runat="server" Text="登录" OnClick="Btn_Login_Click" /></p>
        <p><a href="Regist.aspx">没有账号？注册</a></p>
    </form>
</body>
</html>
