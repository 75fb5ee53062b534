<%@ Page Title="Profile" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI.Secure.Profile" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Profile</h2>
    <asp:Panel ID="RegisterOptions" runat="server">
        <p><asp:Label ID="lblEmail" runat="server" Text="E-mail" /> <asp:TextBox ID="Email" runat="server" ReadOnly="true" /></p>
        <p><asp:Label ID="lblPassword" runat="server" Text="New password" /> <asp:TextBox ID="Password" runat="server" TextMode="Password" /></p>
        <p><asp:Label ID="lblFirstName" runat="server" Text="First name" /> <asp:TextBox ID="FirstName" runat="server" /></p>
        <p><asp:Label ID="lblLastName" runat="server" Text="Last name" /> <asp:TextBox ID="LastName" runat="server" /></p>
        <p><asp:Label ID="lblAboutMe" runat="server" Text="About me" /> <asp:TextBox ID="AboutMe" runat="server" TextMode="MultiLine" /></p>
    </asp:Panel>
    <asp:Panel ID="Commands" runat="server">
        <asp:Button ID="btnSave" runat="server" Text="Save" CommandName="Save" OnCommand="FormCommand" />
    </asp:Panel>
</asp:Content>
