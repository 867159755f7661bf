<%@ Page Language="C#" AutoEventWireup="false" Codebehind="WebForm1.aspx.cs" Inherits="vbPanelSnippet.WebForm1" %>
<html>
<body>
	<form id="Form1" runat="server">
		<asp:Panel id="pnlLogon" runat="server">
			<asp:Label id="Label1" runat="server">Name:</asp:Label>
			<asp:TextBox id="txtName" runat="server" />
			<asp:RequiredFieldValidator id="vldName" runat="server" ControlToValidate="txtName" ErrorMessage="Please enter your name." />
			<br />
			<asp:Label id="Label2" runat="server">Password:</asp:Label>
			<asp:TextBox id="txtPassword" runat="server" TextMode="Password" />
			<asp:RequiredFieldValidator id="vldPassword" runat="server" ControlToValidate="txtPassword" ErrorMessage="Wrong name or password." />
			<br />
			<asp:Button id="butOK" runat="server" Text="OK" />
		</asp:Panel>
		<asp:Label id="lblWelcome" runat="server" />
	</form>
</body>
</html>
