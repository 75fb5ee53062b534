<%@ WebService Class="RalvoTra.Midtier.SearchPosts" %>
