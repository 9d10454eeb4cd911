<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.Admin77.RegistererdUsers" %>
<!DOCTYPE html>
<html>
<head>
    <title>Registered users - Perfect Marriage</title>
    <link rel="stylesheet" href="../Content/site.css" />
</head>
<body>
    <form id="form1" runat="server">
        <nav><h2>Registered users</h2><button id="logout" type="submit" runat="server" onserverclick="logout_ServerClick">Logout</button></nav>
        <asp:GridView ID="dgvUsers" runat="server" CssClass="box" AutoGenerateColumns="false" DataKeyNames="id" CellPadding="6"
            OnRowEditing="dgvUsers_RowEditing" OnRowCancelingEdit="CancelEdit" OnRowDataBound="RowDataBound" OnRowUpdating="dgvUsers_RowUpdating">
            <Columns>
                <asp:BoundField DataField="id" HeaderText="Id" ReadOnly="true" />
                <asp:BoundField DataField="Name" HeaderText="Name" ReadOnly="true" />
                <asp:BoundField DataField="email" HeaderText="Email" ReadOnly="true" />
                <asp:BoundField DataField="contact" HeaderText="Contact" ReadOnly="true" />
                <asp:TemplateField HeaderText="Payment type">
                    <ItemTemplate><%# Eval("PaymentTypeName") %></ItemTemplate>
                    <EditItemTemplate><asp:DropDownList ID="ddlPaymentType" runat="server" /></EditItemTemplate>
                </asp:TemplateField>
                <asp:BoundField DataField="paymentAmount" HeaderText="Amount" ReadOnly="true" />
                <asp:BoundField DataField="Expiry" HeaderText="Expires" ReadOnly="true" DataFormatString="{0:yyyy-MM-dd}" />
                <asp:CommandField ShowEditButton="true" />
            </Columns>
        </asp:GridView>
    </form>
</body>
</html>
