<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.PaymentPlan" %>
<!DOCTYPE html>
<html>
<head>
    <title>Plans - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <form id="form1" runat="server">
        <nav><img id="profileImage1" runat="server" class="photo" style="width:40px;height:40px" alt="" />
            <a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a>
            <asp:Button ID="btnUpgrade" runat="server" Text="Upgrade" />
            <asp:LinkButton ID="btnLogout1" runat="server" Text="Logout" OnClick="btnLogout1_Click" /></nav>
        <div class="box">
            <img id="profileImage2" runat="server" class="photo" alt="" />
            <asp:Button ID="btnLogout" runat="server" Text="Logout" OnClick="btnLogout_Click" />
        </div>
        <h2>Choose a plan</h2>
        <div class="box"><h3>Prepaid</h3><p>Rs 500 for 30 days</p><asp:Button ID="btnContinueWithPrepaid" runat="server" Text="Continue" /></div>
        <div class="box"><h3>Friendly</h3><p>Rs 1500 for 90 days</p><asp:Button ID="btnContinueWithFriendly" runat="server" Text="Continue" /></div>
        <div class="box"><h3>Love</h3><p>Rs 2500 for 180 days</p><asp:Button ID="btnContinueWithLove" runat="server" Text="Continue" /></div>
        <div class="box"><h3>Partner</h3><p>Rs 4000 for 365 days</p><asp:Button ID="btnContinteWithPartner" runat="server" Text="Continue" /></div>
        <p>An admin puts your plan in place once you have paid.</p>
    </form>
</body>
</html>
