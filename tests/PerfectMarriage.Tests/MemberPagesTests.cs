/*
 * Drives the member pages as a signed-in member: search and paging on Home, MyProfile,
 * EditProfile, EditPartnerPerference, Inbox, Upgrade and logout. Members are registered and signed
 * in through the Members helpers. Pages are fetched and posted with Browser, and what was saved is
 * checked directly with Db queries. The small helpers pull values out of the rendered HTML with
 * regular expressions.
 */
using System.Text.RegularExpressions;

namespace PerfectMarriage.Tests;

public class MemberPagesTests
{
    /// <summary>
    /// Returns the text from an element with this id up to its first tag, or an empty string when
    /// no such element exists.
    /// </summary>
    static string Text(Browser browser, string id) => Regex.Match(browser.Html, $"id=\"{id}\"[^>]*>([^<]*)<").Groups[1].Value;

    /// <summary>
    /// Returns only an option explicitly marked selected; when none is marked the result is an
    /// empty string, not the first option.
    /// </summary>
    static string Selected(Browser browser, string id) =>
        Regex.Match(Regex.Match(browser.Html, $"<select name=\"{id}\".*?</select>", RegexOptions.Singleline).Value, "<option selected=\"selected\" value=\"([^\"]*)\"").Groups[1].Value;

    static Browser SignedIn(string email, out int id)
    {
        var browser = new Browser();
        id = Members.SignIn(browser, email);
        return browser;
    }

    /// <summary>
    /// Each member box is matched lazily up to its first closing div, and the whole box's HTML is
    /// returned for the content checks.
    /// </summary>
    static string[] MembersShown(Browser browser) => Regex.Matches(browser.Html, "<div class=\"box member\">.*?</div>", RegexOptions.Singleline).Select(m => m.Value).ToArray();

    /// <summary>
    /// Posts the Next submit button by its generated name, so the server sees that button pressed
    /// while the rest of the form is kept.
    /// </summary>
    static void PressNext(Browser browser) =>
        browser.Post((Regex.Match(browser.Html, "<input type=\"submit\" name=\"([^\"]+)\" value=\"Next\"").Groups[1].Value, "Next"));

    [Fact]
    public void Home_lists_other_members_and_a_search_gives_only_matches_on_every_page()
    {
        var email = Db.NewEmail();
        Members.Register(email);
        // Seven matching members are born 40 years and 10 days before today, so they are 40
        // whatever day the test runs and fall inside the 38 to 42 search.
        var widowedParsis = Enumerable.Range(0, 7).Select(_ => Db.NewEmail()).ToArray();
        foreach (var match in widowedParsis)
            Members.Register(match, ("religion", "Parsi"), ("mother_tougne", "Tamil"), ("maritl_status", "Widowed"), ("txtDob", DateTime.Today.AddYears(-40).AddDays(-10).ToString("yyyy-MM-dd")));
        // Born in 1960, this member is well outside 38 to 42. The name Older lets the loop below
        // prove it never appears.
        Members.Register(Db.NewEmail(), ("txtFirstName", "Older"), ("religion", "Parsi"), ("mother_tougne", "Tamil"), ("maritl_status", "Widowed"), ("txtDob", "1960-01-01"));
        var browser = SignedIn(email, out _);

        browser.Get("/Home");
        Assert.NotEmpty(MembersShown(browser));
        PressNext(browser);
        Assert.NotEmpty(MembersShown(browser));

        browser.Post(("dpdAgeFrom", "38"), ("dpdAgeTo", "42"), ("dpdMaritalStatus", "Widowed"), ("dpdReligion", "Parsi"), ("dpdMotherTongue", "Tamil"), ("btnSearch", "Search"));
        var firstPage = MembersShown(browser);
        // The test expects six boxes per page. With seven matches registered here, at least one
        // more must appear on the second page.
        Assert.Equal(6, firstPage.Length);
        PressNext(browser);
        var secondPage = MembersShown(browser);
        Assert.NotEmpty(secondPage);
        foreach (var member in firstPage.Concat(secondPage))
        {
            Assert.Contains("<span class=\"religion\">Parsi</span>", member);
            Assert.Contains("<span class=\"tongue\">Tamil</span>", member);
            Assert.Contains("<span class=\"status\">Widowed</span>", member);
            Assert.InRange(int.Parse(Regex.Match(member, "<span class=\"age\">(\\d+)</span>").Groups[1].Value), 38, 42);
            Assert.DoesNotContain("Older", member);
        }
        // No box appears on both pages, so Next really moves on.
        Assert.Empty(firstPage.Intersect(secondPage));
    }

    [Fact]
    public void A_search_left_on_a_placeholder_shows_its_error_label()
    {
        var email = Db.NewEmail();
        Members.Register(email);
        var browser = SignedIn(email, out _);
        browser.Get("/Home");
        // A marital status of "0" is the placeholder choice, so only its error label must show,
        // while the valid religion shows none.
        browser.Post(("dpdAgeTo", "30"), ("dpdMaritalStatus", "0"), ("dpdReligion", "Hindu"), ("dpdMotherTongue", "Hindi"), ("btnSearch", "Search"));
        Assert.Contains("id=\"errMaritalStatusRequired\"", browser.Html);
        Assert.DoesNotContain("id=\"errReligionRequired\"", browser.Html);
        // This post is built from the re-rendered page, so the religion and tongue chosen before
        // are kept and only these two fields change.
        browser.Post(("dpdAgeTo", "0"), ("dpdMaritalStatus", "Never Married"), ("btnSearch", "Search"));
        Assert.Contains("id=\"errAgeToRequired\"", browser.Html);
        Assert.DoesNotContain("id=\"errMaritalStatusRequired\"", browser.Html);
    }

    [Fact]
    public void MyProfile_shows_the_registered_details_and_the_partner_preference()
    {
        var email = Db.NewEmail();
        Members.AddPartnerPreference(Members.Register(email));
        var browser = SignedIn(email, out _);
        browser.Get("/MyProfile");
        // No details are passed to Register or AddPartnerPreference, so these expected texts are
        // what those helpers write when given none.
        Assert.Equal("Asha Rao", Text(browser, "txtUserName"));
        Assert.Equal("1995-04-02", Text(browser, "txtDateOfBirth"));
        Assert.Equal("Saraswat", Text(browser, "txtCommunity1"));
        Assert.Equal("27", Text(browser, "txtPPAgeFrom"));
        Assert.Equal("Medicine", Text(browser, "txtPPEducationField"));
    }

    [Fact]
    public void EditProfile_comes_filled_saves_a_change_keeps_the_photo_and_refuses_an_empty_community()
    {
        var email = Db.NewEmail();
        Members.Register(email, ("mother_tougne", "Punjabi"));
        var browser = SignedIn(email, out var id);
        // The photo path is read before editing so the test can check that an update posting no
        // file leaves it unchanged.
        var photo = Db.Scalar("SELECT txtImagePath FROM Registration WHERE id = @id", ("id", id));
        browser.Get("/EditProfile");
        Assert.Equal("Punjabi", Selected(browser, "dpdMotherTongue"));
        Assert.Equal(["Hindi", "English", "Urdu", "Punjabi", "Bengali", "Tamil"], browser.Options("dpdMotherTongue"));
        Assert.Contains("value=\"1995-04-02\"", browser.Html);

        browser.Post(("txtHeight", "5ft 6in"), ("dpdMotherTongue", "Urdu"), ("btnUpdate", "Update"));
        Assert.Equal("5ft 6in", Db.Scalar("SELECT Height FROM Registration WHERE id = @id", ("id", id)));
        Assert.Equal("Urdu", Db.Scalar("SELECT MotherTongue FROM Registration WHERE id = @id", ("id", id)));
        Assert.Equal(photo, Db.Scalar("SELECT txtImagePath FROM Registration WHERE id = @id", ("id", id)));

        // An empty community must fail validation, and the height change in the same post must not
        // be saved.
        browser.Post(("txtHeight", "6ft"), ("txtCommunity", ""), ("btnUpdate", "Update"));
        Assert.Contains("id=\"errCommunityRequired\"", browser.Html);
        Assert.Equal("5ft 6in", Db.Scalar("SELECT Height FROM Registration WHERE id = @id", ("id", id)));

        browser.Post(("btnCancel", "Cancel"));
        Assert.Equal("/MyProfile", browser.Url.AbsolutePath);
    }

    [Fact]
    public void EditPartnerPref_comes_filled_and_saves_a_changed_age_range()
    {
        var email = Db.NewEmail();
        Members.AddPartnerPreference(Members.Register(email), ("ddlPartMotherTongue", "Urdu"));
        var browser = SignedIn(email, out var id);
        browser.Get("/EditPartnerPerference");
        Assert.Equal("27", Selected(browser, "dpdAgeFrom"));
        Assert.Equal("Urdu", Selected(browser, "dpdMotherTounge"));
        // Assert.Single with a value requires exactly one option equal to "Urdu" in the list.
        Assert.Single(browser.Options("dpdMotherTounge"), "Urdu");

        browser.Post(("dpdAgeFrom", "30"), ("dpdAgeTo", "40"), ("btnUpdate", "Update"));
        Assert.Equal(30, Db.Scalar("SELECT PAgeFrom FROM PartnerPreference WHERE UserId = @id", ("id", id)));
        Assert.Equal(40, Db.Scalar("SELECT PAgeTo FROM PartnerPreference WHERE UserId = @id", ("id", id)));
        Assert.Equal("Urdu", Db.Scalar("SELECT MotherTongue FROM PartnerPreference WHERE UserId = @id", ("id", id)));
    }

    [Fact]
    public void Inbox_lists_the_messages_to_the_member_with_the_senders_name_and_photo()
    {
        var sender = Db.NewEmail();
        Members.Register(sender, ("txtFirstName", "Kiran"), ("txtLastName", "Shah"));
        var email = Db.NewEmail();
        Members.Register(email);
        var browser = SignedIn(email, out var id);
        // The message is inserted straight into tblMessage, from the sender's id to the signed-in
        // member.
        Db.Scalar("INSERT INTO tblMessage (UserID, ToUserID, Message) VALUES (@from, @to, 'Shall we talk?')", ("from", Members.Id(sender)), ("to", id));
        browser.Get("/Inbox");
        Assert.Contains("<h3>Kiran Shah</h3>", browser.Html);
        Assert.Contains("Shall we talk?", browser.Html);
        Assert.Contains($"Images/User/{Db.Scalar("SELECT txtImagePath FROM Registration WHERE email = @email", ("email", sender))}", browser.Html);
    }

    [Fact]
    public void Upgrade_leads_to_the_plans_with_the_members_photo()
    {
        var email = Db.NewEmail();
        Members.Register(email);
        var browser = SignedIn(email, out var id);
        browser.Get("/EditPartnerPerference");
        browser.Post(("btnUpgrade", "Upgrade"));
        Assert.Equal("/PaymentPlan", browser.Url.AbsolutePath);
        Assert.Contains($"src=\"Images/User/{Db.Scalar("SELECT txtImagePath FROM Registration WHERE id = @id", ("id", id))}\"", browser.Html);
    }

    [Fact]
    public void Logout_leads_to_Index_and_member_pages_without_a_session_go_there()
    {
        var email = Db.NewEmail();
        Members.Register(email);
        var browser = SignedIn(email, out _);
        browser.Get("/PaymentPlan");
        // Logout is a link that posts back with btnLogout1 as its event target.
        browser.Post(("__EVENTTARGET", "btnLogout1"));
        Assert.Equal("/Index", browser.Url.AbsolutePath);
        // After logout, every member page is expected to redirect to Index.
        foreach (var page in new[] { "/Home", "/MyProfile", "/EditProfile", "/EditPartnerPerference", "/Inbox", "/PaymentPlan" })
        {
            browser.Get(page);
            Assert.Equal("/Index", browser.Url.AbsolutePath);
        }
    }
}
