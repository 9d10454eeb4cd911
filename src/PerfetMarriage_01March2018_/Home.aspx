<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.Home" %>
<!DOCTYPE html>
<html>
<head>
    <title>Home - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <nav><a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a><a href="PaymentPlan">Plans</a></nav>
    <form runat="server">
        <div class="box">
            <h2>Search</h2>
            Age from <asp:DropDownList ID="dpdAgeFrom" runat="server" />
            <asp:Label ID="errAgeFromRequired" runat="server" CssClass="error" Text="Required" Visible="false" />
            to <asp:DropDownList ID="dpdAgeTo" runat="server" AppendDataBoundItems="true">
                <asp:ListItem Value="0">Age to</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="errAgeToRequired" runat="server" CssClass="error" Text="Required" Visible="false" />
            <asp:DropDownList ID="dpdMaritalStatus" runat="server">
                <asp:ListItem Value="0">Marital status</asp:ListItem>
                <asp:ListItem>Never Married</asp:ListItem>
                <asp:ListItem>Divorced</asp:ListItem>
                <asp:ListItem>Widowed</asp:ListItem>
                <asp:ListItem>Awaiting Divorce</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="errMaritalStatusRequired" runat="server" CssClass="error" Text="Required" Visible="false" />
            <asp:DropDownList ID="dpdReligion" runat="server">
                <asp:ListItem Value="0">Religion</asp:ListItem>
                <asp:ListItem>Hindu</asp:ListItem>
                <asp:ListItem>Muslim</asp:ListItem>
                <asp:ListItem>Sikh</asp:ListItem>
                <asp:ListItem>Christian</asp:ListItem>
                <asp:ListItem>Jain</asp:ListItem>
                <asp:ListItem>Buddhist</asp:ListItem>
                <asp:ListItem>Parsi</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="errReligionRequired" runat="server" CssClass="error" Text="Required" Visible="false" />
            <asp:DropDownList ID="dpdMotherTongue" runat="server">
                <asp:ListItem Value="0">Mother tongue</asp:ListItem>
                <asp:ListItem>Hindi</asp:ListItem>
                <asp:ListItem>English</asp:ListItem>
                <asp:ListItem>Urdu</asp:ListItem>
                <asp:ListItem>Punjabi</asp:ListItem>
                <asp:ListItem>Bengali</asp:ListItem>
                <asp:ListItem>Tamil</asp:ListItem>
            </asp:DropDownList>
            <asp:Label ID="errMotherTongueRequired" runat="server" CssClass="error" Text="Required" Visible="false" />
            <asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
        </div>
        <asp:ListView ID="lvProfiles" runat="server" OnPagePropertiesChanging="lvProfiles_PagePropertiesChanging">
            <LayoutTemplate>
                <asp:PlaceHolder ID="itemPlaceholder" runat="server" />
                <asp:DataPager ID="lvProfilesDataPager" runat="server" PageSize="6">
                    <Fields>
                        <asp:NextPreviousPagerField ButtonType="Button" />
                    </Fields>
                </asp:DataPager>
            </LayoutTemplate>
            <ItemTemplate>
                <div class="box member">
                    <img class="photo" src='<%# "Images/User/" + Eval("txtImagePath") %>' alt="" />
                    <h3><%# Eval("FirstName") %> <%# Eval("LastName") %></h3>
                    <span class="age"><%# Eval("Age") %></span> years, <%# Eval("Height") %>,
                    <span class="religion"><%# Eval("Religion") %></span>, <span class="tongue"><%# Eval("MotherTongue") %></span>,
                    <span class="status"><%# Eval("MaritalStatus") %></span>, <%# Eval("EducationLevel") %> in <%# Eval("EducationField") %>
                </div>
            </ItemTemplate>
            <EmptyDataTemplate><p class="box">No members found.</p></EmptyDataTemplate>
        </asp:ListView>
    </form>
</body>
</html>
