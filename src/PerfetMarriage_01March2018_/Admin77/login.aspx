<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfetMarriage_01March2018_.Admin77.login" %>
<!DOCTYPE html>
<html>
<head>
    <title>Admin - Perfect Marriage</title>
    <link rel="stylesheet" href="../Content/site.css" />
</head>
<body>
    <form id="form" runat="server" class="box">
        <%-- ScriptManager.RegisterClientScriptBlock puts its alert in the page through this. --%>
        <asp:ScriptManager runat="server" />
        <h2>Admin sign in</h2>
        <p>User <input id="User" type="text" runat="server" /></p>
        <p>Password <input id="password" type="password" runat="server" /></p>
        <button id="btnSignIn" type="submit" runat="server" onserverclick="btnSignIn_ServerClick">Sign in</button>
    </form>
</body>
</html>
