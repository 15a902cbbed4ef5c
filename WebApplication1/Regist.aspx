<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Regist.aspx.cs" Inherits="WebApplication1.Regist" %>
<!DOCTYPE html>
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <meta charset="utf-8" />
    <title>用户注册</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>用户注册</h2>
        <p>用户名：<asp:TextBox ID="Text_User" runat="server"></asp:TextBox></p>
        <p>密　码：<asp:TextBox ID="Text_Pwd" runat="server" TextMode="Password"></asp:TextBox></p>
        <p><asp:Button ID="Btn_Zhuce" runat="server" Text="注册" OnClick="Btn_Zhuce_Click" /></p>
        <p><a href="Default.aspx">已有账号？登录</a></p>
    </form>
</body>
</html>
