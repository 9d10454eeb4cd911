<%@ Page Language="C#" AutoEventWireup="true" Inherits="Perfect_Marriage_MibetecCode_.SignUp" %>
<!DOCTYPE html>
<html>
<head>
    <title>Sign up - Perfect Marriage</title>
    <link rel="stylesheet" href="Content/site.css" />
    <script>
        function call(method, args, done) {
            var x = new XMLHttpRequest();
            x.open('POST', 'SignUp.aspx/' + method);
            x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
            x.onload = function () { done(JSON.parse(x.responseText).d); };
            x.send(JSON.stringify(args));
        }
        // Fills a list with what a page method gives, behind its 'Select' item, keeping the choice where it is still there.
        function fill(list, method, args, kind) {
            call(method, args, function (items) {
                var chosen = list.value;
                list.options.length = 1;
                items.forEach(function (item) { list.add(new Option(item[kind + 'Name'], item[kind + 'Id'])); });
                list.value = chosen;
                if (list.selectedIndex < 0) list.selectedIndex = 0;
                list.onchange();
            });
        }
        // Country, then state, then city: each choice goes into its hidden field and fills the next list.
        function cascade(ids) {
            var e = ids.map(function (id) { return document.getElementById(id); });
            if (!e[0]) return;
            e[0].onchange = function () { e[1].value = this.value; fill(e[2], 'StateBind', { CountryId: this.value }, 'State'); };
            e[2].onchange = function () { e[3].value = this.value; fill(e[4], 'CityBind', { StateId: this.value }, 'City'); };
            e[4].onchange = function () { e[5].value = this.value; };
            fill(e[0], 'CountryBind', {}, 'Country');
        }
        window.addEventListener('DOMContentLoaded', function () {
            // Mono's parser takes no type="date" for a server input: the browser gets it here.
            if (document.getElementById('txtDob')) document.getElementById('txtDob').type = 'date';
            cascade(['ddlcountry', 'hfCountry', 'ddlstate', 'hfState', 'ddlcity', 'hfCity']);
            cascade(['ddlPartCountry', 'hfPartCountry', 'ddlPartStates', 'hfPartState', 'ddlPartCity', 'hfPartCity']);
        });
        function clearfields() {
            var fields = document.querySelectorAll('input[type=text], input[type=email], input[type=password], input[type=date], textarea');
            for (var i = 0; i < fields.length; i++) fields[i].value = '';
        }
    </script>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
        <nav><a href="Index">Perfect Marriage</a></nav>
        <asp:Panel ID="pnlUser" runat="server" CssClass="box">
            <h2>Create your profile</h2>
            <p>Email <asp:TextBox ID="txtEmail" runat="server" />
                <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" CssClass="error"
                    ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Enter a valid email" /></p>
            <p>Password <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></p>
            <p>Profile for
                <asp:DropDownList ID="create_profile" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Self</asp:ListItem>
                    <asp:ListItem>Son</asp:ListItem>
                    <asp:ListItem>Daughter</asp:ListItem>
                    <asp:ListItem>Brother</asp:ListItem>
                    <asp:ListItem>Sister</asp:ListItem>
                    <asp:ListItem>Friend</asp:ListItem>
                    <asp:ListItem>Relative</asp:ListItem>
                </asp:DropDownList>
                Gender
                <asp:DropDownList ID="gender" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Male</asp:ListItem>
                    <asp:ListItem>Female</asp:ListItem>
                </asp:DropDownList></p>
            <p>Contact number <asp:TextBox ID="txtContactNo" runat="server" /></p>
            <p>Photo <asp:FileUpload ID="FileUploadImage" runat="server" accept="image/*" /></p>
            <p>First name <asp:TextBox ID="txtFirstName" runat="server" /> Last name <asp:TextBox ID="txtLastName" runat="server" /></p>
            <p>Date of birth <input id="txtDob" type="text" runat="server" placeholder="yyyy-mm-dd" /></p>
            <p>Community <asp:TextBox ID="txtCommunity" runat="server" /></p>
            <p>Religion
                <asp:DropDownList ID="religion" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Hindu</asp:ListItem>
                    <asp:ListItem>Muslim</asp:ListItem>
                    <asp:ListItem>Sikh</asp:ListItem>
                    <asp:ListItem>Christian</asp:ListItem>
                    <asp:ListItem>Jain</asp:ListItem>
                    <asp:ListItem>Buddhist</asp:ListItem>
                    <asp:ListItem>Parsi</asp:ListItem>
                </asp:DropDownList>
                Mother tongue
                <asp:DropDownList ID="mother_tougne" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Hindi</asp:ListItem>
                    <asp:ListItem>English</asp:ListItem>
                    <asp:ListItem>Urdu</asp:ListItem>
                    <asp:ListItem>Punjabi</asp:ListItem>
                    <asp:ListItem>Bengali</asp:ListItem>
                    <asp:ListItem>Tamil</asp:ListItem>
                </asp:DropDownList></p>
            <p>Country
                <asp:DropDownList ID="ddlcountry" runat="server" DataSourceID="sqlCountries" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfCountry" runat="server" />
                State
                <asp:DropDownList ID="ddlstate" runat="server" DataSourceID="sqlStates" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfState" runat="server" />
                City
                <asp:DropDownList ID="ddlcity" runat="server" DataSourceID="sqlCities" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfCity" runat="server" /></p>
            <p>Marital status
                <asp:DropDownList ID="maritl_status" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Never Married</asp:ListItem>
                    <asp:ListItem>Divorced</asp:ListItem>
                    <asp:ListItem>Widowed</asp:ListItem>
                    <asp:ListItem>Awaiting Divorce</asp:ListItem>
                </asp:DropDownList></p>
            <p>Education level
                <asp:DropDownList ID="education_level" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>High School</asp:ListItem>
                    <asp:ListItem>Diploma</asp:ListItem>
                    <asp:ListItem>Bachelors</asp:ListItem>
                    <asp:ListItem>Masters</asp:ListItem>
                    <asp:ListItem>Doctorate</asp:ListItem>
                </asp:DropDownList>
                Field <asp:TextBox ID="txtEducationField" runat="server" /></p>
            <p>Working with
                <asp:DropDownList ID="work_with" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Private Company</asp:ListItem>
                    <asp:ListItem>Government</asp:ListItem>
                    <asp:ListItem>Business</asp:ListItem>
                    <asp:ListItem>Self Employed</asp:ListItem>
                    <asp:ListItem>Not Working</asp:ListItem>
                </asp:DropDownList>
                as <asp:TextBox ID="txtDesignation" runat="server" /></p>
            <p>Annual income
                <asp:DropDownList ID="annual_income" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Upto 3 Lakh</asp:ListItem>
                    <asp:ListItem>3 to 5 Lakh</asp:ListItem>
                    <asp:ListItem>5 to 10 Lakh</asp:ListItem>
                    <asp:ListItem>10 to 20 Lakh</asp:ListItem>
                    <asp:ListItem>Above 20 Lakh</asp:ListItem>
                </asp:DropDownList></p>
            <p>Diet
                <asp:DropDownList ID="dite" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Veg</asp:ListItem>
                    <asp:ListItem>Non-Veg</asp:ListItem>
                    <asp:ListItem>Eggetarian</asp:ListItem>
                    <asp:ListItem>Vegan</asp:ListItem>
                </asp:DropDownList>
                Height <asp:TextBox ID="txtHeight" runat="server" placeholder="5ft 6in" /></p>
            <p>Smoke
                <asp:RadioButtonList ID="RblSmoke" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>Yes</asp:ListItem>
                    <asp:ListItem>No</asp:ListItem>
                    <asp:ListItem>Occasionally</asp:ListItem>
                </asp:RadioButtonList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="RblSmoke" CssClass="error" ErrorMessage="Choose one" /></p>
            <p>Drink
                <asp:RadioButtonList ID="RblDrink" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>Yes</asp:ListItem>
                    <asp:ListItem>No</asp:ListItem>
                    <asp:ListItem>Occasionally</asp:ListItem>
                </asp:RadioButtonList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="RblDrink" CssClass="error" ErrorMessage="Choose one" /></p>
            <p>About yourself<br /><asp:TextBox ID="txtDescribeYourself" runat="server" TextMode="MultiLine" Rows="4" Columns="60" /></p>
            <p>Disability
                <asp:RadioButtonList ID="RblDisablity" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow">
                    <asp:ListItem>None</asp:ListItem>
                    <asp:ListItem>Physical Disability</asp:ListItem>
                </asp:RadioButtonList>
                <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="RblDisablity" CssClass="error" ErrorMessage="Choose one" /></p>
            <asp:Button ID="btnSubmit" runat="server" Text="Submit" OnClick="btnSubmit_Click" />
        </asp:Panel>
        <asp:Panel ID="pnlMatch" runat="server" CssClass="box">
            <h2>Your partner preference</h2>
            <p>Gender
                <asp:DropDownList ID="ddlpartGender" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Male</asp:ListItem>
                    <asp:ListItem>Female</asp:ListItem>
                </asp:DropDownList>
                Age from <asp:DropDownList ID="ddlAgeFrom" runat="server" /> to <asp:DropDownList ID="ddlAgeTo" runat="server" /></p>
            <p>Community <asp:TextBox ID="txtPartCommunity" runat="server" /></p>
            <p>Religion
                <asp:DropDownList ID="ddlPartReligion" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Hindu</asp:ListItem>
                    <asp:ListItem>Muslim</asp:ListItem>
                    <asp:ListItem>Sikh</asp:ListItem>
                    <asp:ListItem>Christian</asp:ListItem>
                    <asp:ListItem>Jain</asp:ListItem>
                    <asp:ListItem>Buddhist</asp:ListItem>
                    <asp:ListItem>Parsi</asp:ListItem>
                </asp:DropDownList>
                Mother tongue
                <asp:DropDownList ID="ddlPartMotherTongue" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Hindi</asp:ListItem>
                    <asp:ListItem>English</asp:ListItem>
                    <asp:ListItem>Urdu</asp:ListItem>
                    <asp:ListItem>Punjabi</asp:ListItem>
                    <asp:ListItem>Bengali</asp:ListItem>
                    <asp:ListItem>Tamil</asp:ListItem>
                </asp:DropDownList></p>
            <p>Country
                <asp:DropDownList ID="ddlPartCountry" runat="server" DataSourceID="sqlCountries" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfPartCountry" runat="server" />
                State
                <asp:DropDownList ID="ddlPartStates" runat="server" DataSourceID="sqlStates" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfPartState" runat="server" />
                City
                <asp:DropDownList ID="ddlPartCity" runat="server" DataSourceID="sqlCities" DataTextField="name" DataValueField="id" AppendDataBoundItems="true">
                    <asp:ListItem>Select</asp:ListItem>
                </asp:DropDownList>
                <asp:HiddenField ID="hfPartCity" runat="server" /></p>
            <p>Marital status
                <asp:DropDownList ID="ddlPartMaritalStatus" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Never Married</asp:ListItem>
                    <asp:ListItem>Divorced</asp:ListItem>
                    <asp:ListItem>Widowed</asp:ListItem>
                    <asp:ListItem>Awaiting Divorce</asp:ListItem>
                </asp:DropDownList></p>
            <p>Education level
                <asp:DropDownList ID="ddlPartEducatoinLevel" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>High School</asp:ListItem>
                    <asp:ListItem>Diploma</asp:ListItem>
                    <asp:ListItem>Bachelors</asp:ListItem>
                    <asp:ListItem>Masters</asp:ListItem>
                    <asp:ListItem>Doctorate</asp:ListItem>
                </asp:DropDownList>
                Field <asp:TextBox ID="txtPartEducationField" runat="server" /></p>
            <p>Diet
                <asp:DropDownList ID="ddlPartDiet" runat="server">
                    <asp:ListItem>Select</asp:ListItem>
                    <asp:ListItem>Veg</asp:ListItem>
                    <asp:ListItem>Non-Veg</asp:ListItem>
                    <asp:ListItem>Eggetarian</asp:ListItem>
                    <asp:ListItem>Vegan</asp:ListItem>
                </asp:DropDownList>
                Height <asp:TextBox ID="txtPartHeight" runat="server" /></p>
            <asp:Button ID="btnPartSubmit" runat="server" Text="Save preference" OnClick="btnPartSubmit_Click" />
        </asp:Panel>
        <%-- Every place, so that the place a visitor picks in the lists that the script fills is one that the page rendered. --%>
        <asp:SqlDataSource ID="sqlCountries" runat="server" ConnectionString="<%$ ConnectionStrings:connPROD %>" SelectCommand="SELECT id, name FROM countries" />
        <asp:SqlDataSource ID="sqlStates" runat="server" ConnectionString="<%$ ConnectionStrings:connPROD %>" SelectCommand="SELECT id, name FROM states" />
        <asp:SqlDataSource ID="sqlCities" runat="server" ConnectionString="<%$ ConnectionStrings:connPROD %>" SelectCommand="SELECT id, name FROM cities" />
    </form>
</body>
</html>
