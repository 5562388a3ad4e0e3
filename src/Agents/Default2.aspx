<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default2.aspx.cs" Inherits="Agents_Default2" %>
<html>
<head><title>Applicants</title></head>
<body>
<form id="form1" runat="server">
<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
<asp:Label ID="Label9" runat="server" Text="Choose a project to see the talents who applied." />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true"
OnPageIndexChanging="GridView1_PageIndexChanging" OnRowCommand="GridView1_RowCommand">
<Columns>
<asp:BoundField DataField="user_id" HeaderText="Talent" />
<asp:BoundField DataField="audition_desc" HeaderText="Audition" />
<asp:TemplateField><ItemTemplate>
<asp:LinkButton ID="LinkButton1" runat="server" Text="More info" CommandName="moreinfo" CommandArgument='<%# Eval("user_id") %>' />
<asp:LinkButton ID="LinkButton2" runat="server" Text="Photos" CommandName="showphotos" CommandArgument='<%# Eval("user_id") %>' />
<asp:LinkButton ID="LinkButton3" runat="server" Text="Send mail" CommandName="sendmail" CommandArgument='<%# Eval("user_id") %>' />
</ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:Panel ID="Panel1" runat="server" style="display:none">
<p>Message <asp:TextBox ID="sdmsg" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="sdbtn" runat="server" Text="Send" OnClick="sdbtn_Click" />
</asp:Panel>
<ajaxToolkit:ModalPopupExtender ID="ModalPopupExtender1" runat="server" PopupControlID="Panel1" />
</form>
</body>
</html>
