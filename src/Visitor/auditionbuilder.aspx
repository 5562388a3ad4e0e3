<%@ Page Language="C#" AutoEventWireup="true" CodeFile="auditionbuilder.aspx.cs" Inherits="Visitor_auditionbuilder" %>
<%-- Stands in for the larger program's sign-in: no passwords, no user table. --%>
<html>
<head><title>Sign in</title></head>
<body>
<form id="form1" runat="server">
<p>User id <asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="Sign in" OnClick="Button1_Click" /></p>
<p><a href="../Directors/Default.aspx">Directors</a> | <a href="../Talents/Default.aspx">Talents</a>
| <a href="../Agents/Default2.aspx">Agents</a></p>
</form>
</body>
</html>
