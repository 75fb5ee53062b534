<%@ WebService Class="RalvoTra.Midtier.Social" %>
