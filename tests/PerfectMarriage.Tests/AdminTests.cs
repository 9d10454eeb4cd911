/*
 * Exercises the admin pages of a running site through Browser: signing in at the login page, the
 * grid of members with its Edit, Update and Cancel links, logout, and the redirect when no admin
 * is signed in. Members and admins are inserted straight into the database through Db under unique
 * names, so tests do not see each other's rows. Every button or link press is posted by reading
 * its __doPostBack target out of the rendered HTML.
 */
using System.Text.RegularExpressions;

namespace PerfectMarriage.Tests;

public class AdminTests
{
    static Browser SignIn(string user, string password)
    {
        var browser = new Browser();
        browser.Get("/Admin77/login.aspx");
        // The login button has no plain submit field; it posts back through a __doPostBack script
        // call. The HTML-encoded target between the &#39; quotes is taken from the page and sent
        // as __EVENTTARGET.
        var button = Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value;
        browser.Post(("__EVENTTARGET", button), ("User", user), ("password", password));
        return browser;
    }

    static string NewAdmin()
    {
        // Guid "N" formatting gives 32 hex digits without dashes, so each call yields a user name
        // not yet in Admin.
        var user = $"admin{Guid.NewGuid():N}";
        Db.Scalar("INSERT INTO Admin (UserName, Password) VALUES (@user, 'adminpw')", ("user", user));
        return user;
    }

    /// <summary>Clicks a link of the member's row in the grid: Edit, Update or Cancel.</summary>
    static void GridCommand(Browser browser, string command, int memberId, params (string Name, string Value)[] fields)
    {
        // The row is found by a cell holding exactly the member's id. The lazy .*? stops at that
        // row's own closing tag, so a link from the next row cannot be picked.
        var row = Regex.Match(browser.Html, $"<tr[^>]*>\\s*<td>{memberId}</td>.*?</tr>", RegexOptions.Singleline).Value;
        // The link text must be followed directly by "<", so the command name matches the whole
        // link text. Both the event target and the argument are needed to tell the grid which row
        // and command were chosen.
        var link = Regex.Match(row, $"__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\">{command}<");
        browser.Post([("__EVENTTARGET", link.Groups[1].Value), ("__EVENTARGUMENT", link.Groups[2].Value), .. fields]);
    }

    [Fact]
    public void A_right_admin_reaches_the_grid_of_members_and_a_wrong_or_empty_entry_is_refused()
    {
        var email = Db.NewEmail();
        Db.Scalar("INSERT INTO Registration (email, password, FirstName, LastName) VALUES (@email, 'secret', 'Nila', 'Das')", ("email", email));
        var user = NewAdmin();
        // Three refused entries are tried: a wrong password, an empty password, and an empty user
        // name with the right password.
        foreach (var (name, password) in new[] { (user, "wrong"), (user, ""), ("", "adminpw") })
        {
            var refused = SignIn(name, password);
            Assert.Equal("/Admin77/login.aspx", refused.Url.AbsolutePath);
            Assert.Contains("alert('Wrong Entry')", refused.Html);
        }
        var browser = SignIn(user, "adminpw");
        Assert.Equal("/Admin77/RegistererdUsers.aspx", browser.Url.AbsolutePath);
        Assert.Contains($"<td>{email}</td>", browser.Html);

        browser.Post(("__EVENTTARGET", "logout"));
        Assert.Equal("/Admin77/login.aspx", browser.Url.AbsolutePath);
    }

    [Fact]
    public void Update_gives_a_member_a_plan_then_changes_it_and_Cancel_leaves_the_edit()
    {
        var email = Db.NewEmail();
        var id = (int)Db.Scalar("INSERT INTO Registration (email, password, FirstName) VALUES (@email, 'secret', 'Nila') RETURNING id", ("email", email));
        var browser = SignIn(NewAdmin(), "adminpw");

        GridCommand(browser, "Edit", id);
        var select = Regex.Match(browser.Html, "<select name=\"([^\"]*ddlPaymentType)\" id=\"([^\"]*)\"");
        var list = select.Groups[1].Value;
        Assert.Equal(["Prepaid", "Friendly", "Love", "Partner"], browser.Options(select.Groups[2].Value));
        GridCommand(browser, "Cancel", id);

        Assert.DoesNotContain("ddlPaymentType", browser.Html);

        GridCommand(browser, "Edit", id);
        // The same Update, posted after the admin's session has ended, goes to the login and saves nothing.
        var ended = new Browser { Html = browser.Html, Url = browser.Url };
        GridCommand(ended, "Update", id, (list, "3"));
        Assert.Equal("/Admin77/login.aspx", ended.Url.AbsolutePath);
        Assert.Null(Db.Scalar("SELECT paymentTypeId FROM tblPayment WHERE UserId = @id", ("id", id)));
        GridCommand(browser, "Update", id, (list, "3"));
        // Plan 3 stores an amount of 2500 and an ExpiryKey of 180, and the grid then shows today
        // plus 180 days. Plan 4 (below) changes these to 4000 and 365.
        Assert.Equal(3, Db.Scalar("SELECT paymentTypeId FROM tblPayment WHERE UserId = @id", ("id", id)));
        Assert.Equal(2500, Db.Scalar("SELECT paymentAmount FROM tblPayment WHERE UserId = @id", ("id", id)));
        Assert.Equal(180, Db.Scalar("SELECT ExpiryKey FROM tblPayment WHERE UserId = @id", ("id", id)));
        Assert.Contains(DateTime.Today.AddDays(180).ToString("yyyy-MM-dd"), browser.Html);

        GridCommand(browser, "Edit", id);
        GridCommand(browser, "Update", id, (list, "4"));
        Assert.Equal(4000, Db.Scalar("SELECT paymentAmount FROM tblPayment WHERE UserId = @id", ("id", id)));
        Assert.Equal(365, Db.Scalar("SELECT ExpiryKey FROM tblPayment WHERE UserId = @id", ("id", id)));
    }

    [Fact]
    public void The_grid_without_an_admin_sign_in_goes_to_the_login()
    {
        var browser = new Browser();
        // A fresh Browser carries no cookies. Redirects are followed, so Url is the page the site
        // finally sent.
        browser.Get("/Admin77/RegistererdUsers.aspx");
        Assert.Equal("/Admin77/login.aspx", browser.Url.AbsolutePath);
    }
}
