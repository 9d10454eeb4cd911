<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.EditPartnerPref" %>
<!DOCTYPE html>
<html>
<head>
    <title>Partner preference - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <form id="form1" runat="server">
        <nav><img id="profileImage1" runat="server" class="photo" style="width:40px;height:40px" alt="" />
            <a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a>
            <asp:Button ID="btnUpgrade" runat="server" Text="Upgrade" OnClick="btnUpgrade_Click" />
            <asp:LinkButton ID="btnLogout1" runat="server" Text="Logout" OnClick="btnLogout1_Click" /></nav>
        <div class="box">
            <img id="profileImage2" runat="server" class="photo" alt="" />
            <asp:Button ID="btnLogout" runat="server" Text="Logout" OnClick="btnLogout_Click" />
        </div>
        <div class="box">
            <h2>Partner preference</h2>
            <p>Age from <asp:DropDownList ID="dpdAgeFrom" runat="server" /> to <asp:DropDownList ID="dpdAgeTo" runat="server" />
                Height <asp:TextBox ID="txtHeight" runat="server" />
                <asp:Label ID="errHeightRequired" runat="server" CssClass="error" Text="Enter a height" Visible="false" /></p>
            <p>Religion
                <asp:DropDownList ID="dpdReligion" runat="server">
                    <asp:ListItem>Hindu</asp:ListItem>
                    <asp:ListItem>Muslim</asp:ListItem>
                    <asp:ListItem>Sikh</asp:ListItem>
                    <asp:ListItem>Christian</asp:ListItem>
                    <asp:ListItem>Jain</asp:ListItem>
                    <asp:ListItem>Buddhist</asp:ListItem>
                    <asp:ListItem>Parsi</asp:ListItem>
                </asp:DropDownList>
                Community <asp:TextBox ID="txtCommunity" runat="server" />
                <asp:Label ID="errCommunityRequired" runat="server" CssClass="error" Text="Enter a community" Visible="false" /></p>
            <p>Mother tongue
                <asp:DropDownList ID="dpdMotherTounge" runat="server">
                    <asp:ListItem>Hindi</asp:ListItem>
                    <asp:ListItem>English</asp:ListItem>
                    <asp:ListItem>Urdu</asp:ListItem>
                    <asp:ListItem>Punjabi</asp:ListItem>
                    <asp:ListItem>Bengali</asp:ListItem>
                    <asp:ListItem>Tamil</asp:ListItem>
                </asp:DropDownList>
                Marital status
                <asp:DropDownList ID="dpdMaritalStatus" runat="server">
                    <asp:ListItem>Never Married</asp:ListItem>
                    <asp:ListItem>Divorced</asp:ListItem>
                    <asp:ListItem>Widowed</asp:ListItem>
                    <asp:ListItem>Awaiting Divorce</asp:ListItem>
                </asp:DropDownList></p>
            <p>Education level <asp:TextBox ID="txtEducationLevel" runat="server" />
                <asp:Label ID="errEducationLvlRequired" runat="server" CssClass="error" Text="Enter an education level" Visible="false" />
                Field <asp:TextBox ID="txtEducationField" runat="server" />
                <asp:Label ID="errEducationFieldRequired" runat="server" CssClass="error" Text="Enter a field" Visible="false" /></p>
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
            <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
        </div>
    </form>
</body>
</html>
