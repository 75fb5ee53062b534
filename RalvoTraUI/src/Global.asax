<%@ Application Inherits="RalvoTra.UI.Global" Language="C#" %>
