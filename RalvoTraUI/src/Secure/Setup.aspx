<%@ Page Title="Seed" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI.Secure.Setup" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Seed the database</h2>
    <p>Users: <asp:Label ID="CurrentUserCount" runat="server" />, posts: <asp:Label ID="CurrentPostCount" runat="server" /></p>
    <asp:Panel ID="ConfigureSeed" runat="server">
        <p><asp:CheckBox ID="FClearDatabase" runat="server" Text="Clear the database first" /></p>
        <p>From <asp:TextBox ID="FStartDate" runat="server" /> to <asp:TextBox ID="FEndDate" runat="server" /></p>
        <p>Registrations a day <asp:TextBox ID="FRegsPerDay" runat="server" /></p>
        <p>Posts a day for each user <asp:TextBox ID="FPostsPerDay" runat="server" /></p>
        <p>Friend requests a day for each user <asp:TextBox ID="FFriendsPerDay" runat="server" /></p>
        <asp:Button ID="Register" runat="server" Text="Seed" OnClick="SeedDatabase" />
    </asp:Panel>
    <asp:Panel ID="ProgressView" runat="server">
        <asp:Label ID="Progress" runat="server" />
    </asp:Panel>
    <p><asp:Label ID="Error" runat="server" /></p>
</asp:Content>
