<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Directors_Default" %>
<html>
<head><title>Projects</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<p>Project name <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>Place <asp:TextBox ID="TextBox2" runat="server" /></p>
<p>Start date <asp:TextBox ID="TextBox3" runat="server" /></p>
<p>End date <asp:TextBox ID="TextBox4" runat="server" /></p>
<p>Description <asp:TextBox ID="TextBox5" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Button1" runat="server" Text="Create Project" OnClick="Button1_Click" />
<asp:DataList ID="DataList1" runat="server">
<ItemTemplate><b><%# Eval("project_name") %></b>, <%# Eval("place") %>,
<%# Eval("startdate", "{0:d}") %> to <%# Eval("enddate", "{0:d}") %>: <%# Eval("project_desc") %></ItemTemplate>
</asp:DataList>
<asp:Button ID="btnfirst1" runat="server" Text="First" Visible="false" OnClick="btnfirst1_Click" />
<asp:Button ID="btnprev1" runat="server" Text="Previous" Visible="false" OnClick="btnprev1_Click" />
<asp:Button ID="btnnext1" runat="server" Text="Next" Visible="false" OnClick="btnnext1_Click" />
<asp:Button ID="btnlast1" runat="server" Text="Last" Visible="false" OnClick="btnlast1_Click" />
</form>
</body>
</html>
