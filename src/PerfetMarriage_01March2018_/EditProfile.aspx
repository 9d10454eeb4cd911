<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.EditProfile" %>
<!DOCTYPE html>
<html>
<head>
    <title>Edit profile - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <nav><img id="profileImage1" runat="server" class="photo" style="width:40px;height:40px" alt="" />
            <a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a>
            <asp:Button ID="btnUpgrade" runat="server" Text="Upgrade" OnClick="btnUpgrade_Click" />
            <asp:LinkButton ID="btnLogout1" runat="server" Text="Logout" OnClick="btnLogout1_Click" /></nav>
        <div class="box">
            <img id="profileImage2" runat="server" class="photo" alt="" />
            <asp:Button ID="btnLogout" runat="server" Text="Logout" OnClick="btnLogout_Click" />
        </div>
        <div class="box">
            <h2>Edit profile</h2>
            <p><img id="txtProfilePic" runat="server" class="photo" alt="" /> New photo <asp:FileUpload ID="txtImageUpload" runat="server" accept="image/*" /></p>
            <p>Age <asp:TextBox ID="txtAge" runat="server" ReadOnly="true" />
                Date of birth <asp:TextBox ID="txtDateOfBirth" runat="server" placeholder="yyyy-mm-dd" />
                <asp:Label ID="errDateRequired" runat="server" CssClass="error" Text="Enter your date of birth" Visible="false" /></p>
            <p>Marital status
                <asp:DropDownList ID="dpdMaritalStatus" runat="server">
                    <asp:ListItem>Never Married</asp:ListItem>
                    <asp:ListItem>Divorced</asp:ListItem>
                    <asp:ListItem>Widowed</asp:ListItem>
                    <asp:ListItem>Awaiting Divorce</asp:ListItem>
                </asp:DropDownList>
                Height <asp:TextBox ID="txtHeight" runat="server" />
                <asp:Label ID="errHeightRequired" runat="server" CssClass="error" Text="Enter your height" Visible="false" /></p>
            <p>Diet
                <asp:DropDownList ID="dpdDiet" runat="server">
                    <asp:ListItem>Veg</asp:ListItem>
                    <asp:ListItem>Non-Veg</asp:ListItem>
                    <asp:ListItem>Eggetarian</asp:ListItem>
                    <asp:ListItem>Vegan</asp:ListItem>
                </asp:DropDownList></p>
            <p>Drink
                <asp:RadioButtonList ID="RblDrink" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>Yes</asp:ListItem>
                    <asp:ListItem>No</asp:ListItem>
                    <asp:ListItem>Occasionally</asp:ListItem>
                </asp:RadioButtonList></p>
            <p>Smoke
                <asp:RadioButtonList ID="RblSmoke" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>Yes</asp:ListItem>
                    <asp:ListItem>No</asp:ListItem>
                    <asp:ListItem>Occasionally</asp:ListItem>
                </asp:RadioButtonList></p>
            <p>Disability
                <asp:RadioButtonList ID="RblDisablity" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>None</asp:ListItem>
                    <asp:ListItem>Physical Disability</asp:ListItem>
                </asp:RadioButtonList></p>
            <p>About yourself<br /><asp:TextBox ID="txtAbout" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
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
                <asp:Label ID="errCommunityRequired" runat="server" CssClass="error" Text="Enter your community" Visible="false" /></p>
            <p>Mother tongue
                <asp:DropDownList ID="dpdMotherTongue" runat="server">
                    <asp:ListItem>Hindi</asp:ListItem>
                    <asp:ListItem>English</asp:ListItem>
                    <asp:ListItem>Urdu</asp:ListItem>
                    <asp:ListItem>Punjabi</asp:ListItem>
                    <asp:ListItem>Bengali</asp:ListItem>
                    <asp:ListItem>Tamil</asp:ListItem>
                </asp:DropDownList></p>
            <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClick="btnCancel_Click" />
            <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
        </div>
    </form>
</body>
</html>
