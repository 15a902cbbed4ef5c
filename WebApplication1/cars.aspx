<%@ Page Title="车辆信息" Language="C#" MasterPageFile="~/模板1.Master" AutoEventWireup="true" CodeBehind="cars.aspx.cs" Inherits="WebApplication1.cars" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <h2>车辆信息</h2>
        <p>车牌号：<asp:DropDownList ID="area" runat="server"><asp:ListItem>京</asp:ListItem><asp:ListItem>津</asp:ListItem><asp:ListItem>沪</asp:ListItem><asp:ListItem>渝</asp:ListItem><asp:ListItem>冀</asp:ListItem><asp:ListItem>晋</asp:ListItem><asp:ListItem>蒙</asp:ListItem><asp:ListItem>辽</asp:ListItem><asp:ListItem>吉</asp:ListItem><asp:ListItem>黑</asp:ListItem><asp:ListItem>苏</asp:ListItem><asp:ListItem>浙</asp:ListItem><asp:ListItem>皖</asp:ListItem><asp:ListItem>闽</asp:ListItem><asp:ListItem>赣</asp:ListItem><asp:ListItem>鲁</asp:ListItem><asp:ListItem>豫</asp:ListItem><asp:ListItem>鄂</asp:ListItem><asp:ListItem>湘</asp:ListItem><asp:ListItem>粤</asp:ListItem><asp:ListItem>桂</asp:ListItem><asp:ListItem>琼</asp:ListItem><asp:ListItem>川</asp:ListItem><asp:ListItem>贵</asp:ListItem><asp:ListItem>云</asp:ListItem><asp:ListItem>藏</asp:ListItem><asp:ListItem>陕</asp:ListItem><asp:ListItem>甘</asp:ListItem><asp:ListItem>青</asp:ListItem><asp:ListItem>宁</asp:ListItem><asp:ListItem>新</asp:ListItem></asp:DropDownList><asp:TextBox ID="Textid" runat="server"></asp:TextBox></p>
        <p>品牌：<asp:TextBox ID="Textpp" runat="server"></asp:TextBox></p>
        <p>司机：<asp:TextBox ID="Textdr" runat="server"></asp:TextBox></p>
        <p>状态：<asp:DropDownList ID="zhuangtai" runat="server"><asp:ListItem>空闲</asp:ListItem><asp:ListItem>使用中</asp:ListItem><asp:ListItem>维修中</asp:ListItem></asp:DropDownList></p>
        <p><asp:Button ID="btnLogin" runat="server" OnClick="btnLogin_Click" />
            <asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" /></p>
</asp:Content>
