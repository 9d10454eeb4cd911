/*
 * Drives registration, partner preference and the place lookups through the site, then checks what
 * reached the database. The first test keeps one browser from registration to preference and
 * registers a second member in between, so the preference must still land on the first member. The
 * validation tests blank or drop one field and expect an alert and no saved row.
 */
namespace PerfectMarriage.Tests;

public class SignUpTests
{
    [Fact]
    public void Registering_saves_the_member_and_the_photo_then_the_partner_preference_and_the_member_signs_in()
    {
        var email = Db.NewEmail();
        var browser = Members.Register(email);
        Assert.Contains("alert('Submited Successfully..')", browser.Html);
        // After a successful registration the same page shows the preference form in place of the
        // registration form, which is what AddPartnerPreference posts to.
        Assert.Contains("id=\"ddlpartGender\"", browser.Html);
        Assert.DoesNotContain("id=\"txtEmail\"", browser.Html);
        var id = Members.Id(email);
        Assert.Equal("Hindu", Db.Scalar("SELECT Religion FROM Registration WHERE id = @id", ("id", id)));
        var photo = (string)Db.Scalar("SELECT txtImagePath FROM Registration WHERE id = @id", ("id", id));
        // The photo is fetched without a session and must match the posted bytes exactly.
        Assert.Equal(Members.Photo, new HttpClient().GetByteArrayAsync($"{Browser.Site}/Images/User/{photo}").Result);

        // Another visitor signs up before the preference is saved, with a photo whose file is named as a page.
        var other = Db.NewEmail();
        Members.Register(other, ("FileUploadImage", "me.aspx"));
        // The stored name is USER and digits only, so the uploaded name and its extension are not
        // kept.
        Assert.Matches("^USER[0-9]+$", (string)Db.Scalar("SELECT txtImagePath FROM Registration WHERE email = @email", ("email", other)));

        Members.AddPartnerPreference(browser);
        Assert.Contains("alert('Submited Successfully..')", browser.Html);
        // Medicine and 34 are AddPartnerPreference defaults, read back under the first member's id
        // despite the registration in between.
        Assert.Equal("Medicine", Db.Scalar("SELECT EducationField FROM spGetMyPartnerPreference(@id)", ("id", id)));
        Assert.Equal(34, Db.Scalar("SELECT PAgeTo FROM spGetMyPartnerPreference(@id)", ("id", id)));

        // Register posts the password "secret", which SignIn sends.
        Members.SignIn(new Browser(), email);
    }

    [Fact]
    public void An_empty_field_gives_the_alert_and_a_red_border_and_saves_nothing()
    {
        var email = Db.NewEmail();
        var browser = Members.Register(email, ("txtFirstName", ""));
        Assert.Contains("alert('Fill all boxes or select options to Submit')", browser.Html);
        Assert.Matches("id=\"txtFirstName\"[^>]*border-color:Red", browser.Html);
        Assert.Null(Db.Scalar("SELECT id FROM Registration WHERE email = @email", ("email", email)));

        // The same email can be reused because nothing was saved. Null leaves RblSmoke out of the
        // post, as if no option were picked.
        var noSmoke = Members.Register(email, ("RblSmoke", null));
        Assert.Contains("alert('Fill all boxes or select options to Submit')", noSmoke.Html);
        Assert.Null(Db.Scalar("SELECT id FROM Registration WHERE email = @email", ("email", email)));
    }

    [Fact]
    public void An_empty_partner_field_gives_the_alert_and_saves_no_preference()
    {
        var email = Db.NewEmail();
        var browser = Members.Register(email);
        Members.AddPartnerPreference(browser, ("txtPartCommunity", ""));
        Assert.Contains("alert('Fill all boxes or select options That are highlighted')", browser.Html);
        // Members.Id still finds the member because only the preference failed.
        Assert.Null(Db.Scalar("SELECT UserId FROM PartnerPreference WHERE UserId = @id", ("id", Members.Id(email))));
    }

    [Fact]
    public void The_place_lists_give_a_country_its_states_a_state_its_cities_and_Select_nothing()
    {
        // A visitor who opens /SignUp without /Index first.
        var browser = new Browser();
        Assert.Contains("\"CountryName\":\"India\"", browser.PageMethod("/SignUp.aspx/CountryBind", new { }));
        var states = browser.PageMethod("/SignUp.aspx/StateBind", new { CountryId = "1" });
        Assert.Contains("\"StateName\":\"Maharashtra\"", states);
        // The state list is filtered by CountryId.
        Assert.DoesNotContain("Sindh", states);
        Assert.Contains("\"CityName\":\"Pune\"", browser.PageMethod("/SignUp.aspx/CityBind", new { StateId = "2" }));
        // The "Select" placeholder gives an empty JSON array.
        Assert.Equal("[]", browser.PageMethod("/SignUp.aspx/StateBind", new { CountryId = "Select" }));
    }
}
