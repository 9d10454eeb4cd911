<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.MyProfile" %>
<!DOCTYPE html>
<html>
<head>
    <title>My profile - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <nav><a href="Home">Home</a><a href="MyProfile">My profile</a><a href="EditProfile">Edit profile</a><a href="EditPartnerPerference">Partner preference</a><a href="Inbox">Inbox</a><a href="PaymentPlan">Plans</a></nav>
    <div class="box">
        <img id="txtProfilePicture" runat="server" class="photo" alt="" />
        <h2 id="txtUserName" runat="server"></h2>
        <p><span id="txtAge0" runat="server"></span> years, <span id="txtHeight0" runat="server"></span>, <span id="txtMaritalStatus0" runat="server"></span></p>
        <p>Profile for <span id="txtProfileFor" runat="server"></span>; <span id="txtReligion" runat="server"></span>,
            <span id="txtCommunity" runat="server"></span>, <span id="txtMotherTongue" runat="server"></span>; lives in country <span id="txtCountry" runat="server"></span></p>
        <p id="txtAbout" runat="server"></p>
    </div>
    <div class="box">
        <h2>Details</h2>
        <p>Age <span id="txtAge1" runat="server"></span>, born <span id="txtDateOfBirth" runat="server"></span></p>
        <p>Marital status <span id="txtMaritalStatus1" runat="server"></span>, height <span id="txtHeight1" runat="server"></span></p>
        <p>Diet <span id="txtDiet" runat="server"></span>, drinks <span id="txtDrink" runat="server"></span>, smokes <span id="txtSmoke" runat="server"></span>, disability <span id="txtDisability" runat="server"></span></p>
        <p>Religion <span id="txtReligion1" runat="server"></span>, community <span id="txtCommunity1" runat="server"></span>, mother tongue <span id="txtMotherTongue1" runat="server"></span></p>
        <p>Country <span id="txtCountry1" runat="server"></span>, state <span id="txtState" runat="server"></span>, city <span id="txtCity" runat="server"></span></p>
    </div>
    <div class="box">
        <h2>Partner preference</h2>
        <p>Age <span id="txtPPAgeFrom" runat="server"></span> to <span id="txtPPAgeTo" runat="server"></span>, height <span id="txtPPHeight" runat="server"></span></p>
        <p>Religion <span id="txtPPReligion" runat="server"></span>, community <span id="txtPPCommunity" runat="server"></span>, mother tongue <span id="txtPPMotherTongue" runat="server"></span></p>
        <p>Marital status <span id="txtPPMaritalStatus" runat="server"></span></p>
        <p>Country <span id="txtPPCountry" runat="server"></span>, state <span id="txtPPState" runat="server"></span>, city <span id="txtPPCity" runat="server"></span></p>
        <p>Education <span id="txtPPEducationLevel" runat="server"></span> in <span id="txtPPEducationField" runat="server"></span></p>
    </div>
</body>
</html>
