<%@ Page Language="C#" AutoEventWireup="true" Inherits="PerfectIndex.index" %>
<!DOCTYPE html>
<html>
<head>
    <title>Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
</head>
<body>
    <form id="form1" runat="server">
        <div class="box">
            <h1>Perfect Marriage</h1>
            <p>I'm looking for a
                <asp:DropDownList ID="inputGender" runat="server">
                    <asp:ListItem>Woman</asp:ListItem>
                    <asp:ListItem>Man</asp:ListItem>
                </asp:DropDownList>
                aged <asp:DropDownList ID="inputAgeFrom" runat="server" />
                to <asp:DropDownList ID="inputAgeTo" runat="server" />
                of mother tongue
                <asp:DropDownList ID="inputMotherTongue" runat="server">
                    <asp:ListItem>Hindi</asp:ListItem>
                    <asp:ListItem>English</asp:ListItem>
                    <asp:ListItem>Urdu</asp:ListItem>
                    <asp:ListItem>Punjabi</asp:ListItem>
                    <asp:ListItem>Bengali</asp:ListItem>
                    <asp:ListItem>Tamil</asp:ListItem>
                </asp:DropDownList>
                <a class="button" href="SignUp">Let's Begin</a>
            </p>
        </div>
        <div class="box">
            <h2 id="logintxt" runat="server">Sign in</h2>
            <input id="txtEmail" type="email" placeholder="Email" />
            <input id="txtPass" type="password" placeholder="Password" />
            <asp:CheckBoxList ID="inputRemember" runat="server" RepeatLayout="Flow">
                <asp:ListItem>Remember me</asp:ListItem>
            </asp:CheckBoxList>
            <button type="button" onclick="signIn()">Sign in</button>
            <p>New here? <a href="SignUp">Sign up free</a></p>
        </div>
    </form>
    <script>
        function signIn() {
            var x = new XMLHttpRequest();
            x.open('POST', 'index.aspx/SignIn');
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.onload = function () {
                if (x.status == 200 && JSON.parse(x.responseText).d) location.href = 'Home';
                else document.getElementById('logintxt').innerText = 'Wrong email or password';
            };
            x.send(JSON.stringify({ Email: document.getElementById('txtEmail').value, pass: document.getElementById('txtPass').value }));
        }
    </script>
</body>
</html>
