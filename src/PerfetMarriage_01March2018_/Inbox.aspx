<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.Inbox" %>
<!DOCTYPE html>
<html>
<head>
    <title>Inbox - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <nav><a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a><a href="PaymentPlan">Plans</a></nav>
    <h2>Inbox</h2>
    <asp:ListView ID="lvInbox" runat="server">
        <LayoutTemplate><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></LayoutTemplate>
        <ItemTemplate>
            <div class="box message">
                <img class="photo" src='<%# "Images/User/" + Eval("txtImagePath") %>' alt="" />
                <h3><%# Eval("UserName") %></h3>
                <small><%# Eval("dteEntryDate") %></small>
                <p><%# Eval("Message") %></p>
            </div>
        </ItemTemplate>
        <EmptyDataTemplate><p class="box">No messages.</p></EmptyDataTemplate>
    </asp:ListView>
</body>
</html>
