<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Welcome to RalvoTra</h2>
    <p>Post your status, make friends and see what they are up to. <a href="Secure/Status.aspx">Go to your status page</a>.</p>
</asp:Content>
