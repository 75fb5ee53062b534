<%@ Page Title="Status" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI.Secure.Status" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <asp:Panel ID="Self" runat="server">
        <h2>Friend requests</h2>
        <asp:Repeater ID="Requests" runat="server" OnItemCommand="Confirm">
            <ItemTemplate>
                <p><%# Eval("Asker") %> asked <%# Eval("Ago") %> ago
                <asp:Button ID="Confirm" runat="server" Text="Confirm" CommandArgument='<%# Eval("FromId") %>' /></p>
            </ItemTemplate>
        </asp:Repeater>
        <h2>What's new?</h2>
        <p>Summary <asp:TextBox ID="Summary" runat="server" /></p>
        <p><asp:TextBox ID="Text" runat="server" TextMode="MultiLine" /></p>
        <p>Picture <asp:FileUpload ID="Picture" runat="server" /></p>
        <asp:Button ID="PostStatus" runat="server" Text="Post" OnClick="DoPost" />
    </asp:Panel>
    <asp:Panel ID="Other" runat="server">
        <h2><asp:Label ID="UserName" runat="server" /></h2>
        <asp:Button ID="Friend" runat="server" Text="Friend" OnClick="DoFriend" />
        <asp:Button ID="Unfriend" runat="server" Text="Unfriend" OnClick="DoUnfriend" />
        <h3>Friends</h3>
        <asp:Repeater ID="Friends" runat="server">
            <ItemTemplate><%# UserLink(Container.DataItem) %> </ItemTemplate>
        </asp:Repeater>
    </asp:Panel>
    <h3>Posts</h3>
    <asp:Repeater ID="Posts" runat="server">
        <ItemTemplate>
            <div>
                <%# UserLink(Eval("Author")) %>: <b><%# Server.HtmlEncode((string)Eval("Summary")) %></b>
                <p><%# Server.HtmlEncode((string)Eval("Details")) %></p>
                <%# (bool)Eval("HasPicture") ? "<img src=\"Picture.ashx?P=" + Eval("Id") + "\" />" : "" %>
            </div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
