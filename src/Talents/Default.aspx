<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Talents_Default" %>
<html>
<head><title>Projects</title></head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:DataList ID="DataList1" runat="server" OnItemCommand="DataList1_ItemCommand" OnItemDataBound="DataList1_ItemDataBound">
<ItemTemplate><b><%# Eval("project_name") %></b>, <%# Eval("place") %>,
<%# Eval("startdate", "{0:d}") %> to <%# Eval("enddate", "{0:d}") %>: <%# Eval("project_desc") %>
<asp:LinkButton ID="LinkButton1" runat="server" Text="Apply" CommandName="apply"
CommandArgument='<%# Eval("project_id") %>' OnClick="LinkButton1_Click" /></ItemTemplate>
</asp:DataList>
<asp:Button ID="btnfirst1" runat="server" Text="First" Visible="false" OnClick="btnfirst1_Click" />
<asp:Button ID="btnprev1" runat="server" Text="Previous" Visible="false" OnClick="btnprev1_Click" />
<asp:Button ID="btnnext1" runat="server" Text="Next" Visible="false" OnClick="btnnext1_Click" />
<asp:Button ID="btnlast1" runat="server" Text="Last" Visible="false" OnClick="btnlast1_Click" />
<asp:Panel ID="Panel1" runat="server" style="display:none">
<p>Audition message <asp:TextBox ID="sdmsg" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="sdbtn" runat="server" Text="Apply" OnClick="sdbtn_Click" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="Panel1" />
</form>
</body>
</html>
