<%@ WebHandler Language="C#" Class="RalvoTra.UI.Secure.Picture" %>
