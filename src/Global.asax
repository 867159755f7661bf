<%@ Application Codebehind="Global.asax.cs" Inherits="vbPanelSnippet.Global" %>
