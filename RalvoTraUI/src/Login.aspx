<%@ Page Title="Log in" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log in</h2>
    <p>E-mail <asp:TextBox ID="Email" runat="server" /></p>
    <p>Password <asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
    <asp:Panel ID="LoginCommands" runat="server">
        <asp:Button ID="btnLogin" runat="server" Text="Log in" OnClick="LogIn" />
        <asp:Button ID="register" runat="server" Text="Register" OnClick="ShowRegistration" />
        <asp:Button ID="passwordReset" runat="server" Text="Reset password" OnClick="ResetPassword" />
    </asp:Panel>
    <asp:Panel ID="RegisterFields" runat="server" Visible="false">
        <p>First name <asp:TextBox ID="FirstName" runat="server" /></p>
        <p>Last name <asp:TextBox ID="LastName" runat="server" /></p>
        <p>About me <asp:TextBox ID="AboutMe" runat="server" /></p>
        <asp:Button ID="btnRegister" runat="server" Text="Register" OnClick="RegisterUser" />
        <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="CancelRegistration" />
    </asp:Panel>
    <p><asp:Label ID="ErrorMessage" runat="server" /></p>
</asp:Content>
