// Tests share one site and database, and Home's list and search count every member.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PerfectMarriage.Tests;

/// <summary>Members registered through /SignUp, as a new visitor does it from /Index.</summary>
public static class Members
{
    public static readonly byte[] Photo = Convert.FromBase64String(
        "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4z8AAAAMBAQDJ/pLvAAAAAElFTkSuQmCC");

    /// <summary>Posts the registration form; the changes replace the fields of a complete, valid form (null leaves one out,
    /// FileUploadImage names the photo's file).</summary>
    public static Browser Register(string email, params (string Name, string Value)[] changes)
    {
        var browser = new Browser();
        browser.Get("/Index");
        browser.Get("/SignUp");
        var fields = new Dictionary<string, string>
        {
            ["txtEmail"] = email, ["txtPassword"] = "secret", ["create_profile"] = "Self", ["gender"] = "Female",
            ["txtContactNo"] = "9876543210", ["txtFirstName"] = "Asha", ["txtLastName"] = "Rao", ["txtDob"] = "1995-04-02",
            ["txtCommunity"] = "Saraswat", ["religion"] = "Hindu", ["mother_tougne"] = "Hindi",
            ["ddlcountry"] = "1", ["hfCountry"] = "1", ["ddlstate"] = "2", ["hfState"] = "2", ["ddlcity"] = "3", ["hfCity"] = "3",
            ["maritl_status"] = "Never Married", ["education_level"] = "Masters", ["txtEducationField"] = "Physics",
            ["work_with"] = "Government", ["txtDesignation"] = "Scientist", ["annual_income"] = "5 to 10 Lakh", ["dite"] = "Veg",
            ["txtHeight"] = "5ft 4in", ["RblSmoke"] = "No", ["RblDrink"] = "No", ["txtDescribeYourself"] = "Loves the sea.",
            ["RblDisablity"] = "None", ["btnSubmit"] = "Submit",
        };
        foreach (var (name, value) in changes) fields[name] = value;
        browser.Post(("FileUploadImage", fields.Remove("FileUploadImage", out var file) ? file : "me.png", Photo),
            fields.Where(f => f.Value != null).Select(f => (f.Key, f.Value)).ToArray());
        return browser;
    }

    /// <summary>The partner preference that follows a registration, on the same page.</summary>
    public static void AddPartnerPreference(Browser browser, params (string Name, string Value)[] changes)
    {
        var fields = new Dictionary<string, string>
        {
            ["ddlpartGender"] = "Male", ["txtPartCommunity"] = "Any", ["ddlPartReligion"] = "Hindu", ["ddlPartMotherTongue"] = "Hindi",
            ["ddlPartCountry"] = "1", ["hfPartCountry"] = "1", ["ddlPartStates"] = "1", ["hfPartState"] = "1", ["ddlPartCity"] = "1",
            ["hfPartCity"] = "1", ["ddlPartMaritalStatus"] = "Never Married", ["ddlPartEducatoinLevel"] = "Bachelors",
            ["txtPartEducationField"] = "Medicine", ["ddlPartDiet"] = "Veg", ["txtPartHeight"] = "5ft 10in", ["ddlAgeFrom"] = "27",
            ["ddlAgeTo"] = "34", ["btnPartSubmit"] = "Save preference",
        };
        foreach (var (name, value) in changes) fields[name] = value;
        browser.Post(fields.Select(f => (f.Key, f.Value)).ToArray());
    }

    /// <summary>A registered member, signed in as at /Index; returns the member's id.</summary>
    public static int SignIn(Browser browser, string email)
    {
        browser.Get("/Index");
        Assert.Equal("true", browser.PageMethod("/index.aspx/SignIn", new { Email = email, pass = "secret" }));
        return Id(email);
    }

    public static int Id(string email) => (int)Db.Scalar("SELECT id FROM Registration WHERE email = @email", ("email", email));
}
