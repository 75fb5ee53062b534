<%@ Page Title="Search" Language="C#" MasterPageFile="~/Site.Master" Inherits="RalvoTra.UI.Secure.Search" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Search posts</h2>
    <asp:TextBox ID="Query" runat="server" />
    <asp:Button ID="ButtonSearch" runat="server" Text="Search" OnClick="DoSearch" />
    <asp:ObjectDataSource ID="Results" runat="server" TypeName="RalvoTra.UI.Secure.Search" SelectMethod="SearchPosts" />
    <asp:Repeater ID="ResultsList" runat="server" DataSourceID="Results">
        <ItemTemplate>
            <div>
                <a href="Status.aspx?U=<%# Eval("Author.Id") %>"><%# Server.HtmlEncode(Eval("Author.FirstName") + " " + Eval("Author.LastName")) %></a>:
                <b><%# Server.HtmlEncode((string)Eval("Summary")) %></b>
                <p><%# Server.HtmlEncode((string)Eval("Details")) %></p>
                <%# (bool)Eval("HasPicture") ? "<img src=\"Picture.ashx?P=" + Eval("Id") + "\" />" : "" %>
            </div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
