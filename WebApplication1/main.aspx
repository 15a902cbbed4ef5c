<%@ Page Title="首页" Language="C#" MasterPageFile="~/模板.Master" AutoEventWireup="true" CodeBehind="main.aspx.cs" Inherits="WebApplication1.main" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
