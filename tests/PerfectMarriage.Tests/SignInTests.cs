/*
 * Checks the /index.aspx SignIn page method against a member inserted straight into the database.
 * A wrong password returns "false" and leaves DataEntryStatus at 0. The right password returns
 * "true" and sets it to 1. A new browser that never loaded /Index is accepted too.
 */
namespace PerfectMarriage.Tests;

public class SignInTests
{
    [Fact]
    public void SignIn_accepts_the_right_password_and_marks_the_member_signed_in_and_refuses_a_wrong_one()
    {
        var email = Db.NewEmail();
        var id = Db.Scalar("INSERT INTO Registration (email, password, FirstName) VALUES (@email, 'secret', 'Asha') RETURNING id", ("email", email));
        // The row exists before any attempt, so its status can be read after both the failed and
        // the successful one.
        Db.Scalar("INSERT INTO LogedInUsers (UserID) VALUES (@id)", ("id", id));
        var browser = new Browser();
        browser.Get("/Index");

        Assert.Equal("false", browser.PageMethod("/index.aspx/SignIn", new { Email = email, pass = "wrong" }));
        Assert.Equal(0, Db.Scalar("SELECT DataEntryStatus FROM LogedInUsers WHERE UserID = @id", ("id", id)));

        Assert.Equal("true", browser.PageMethod("/index.aspx/SignIn", new { Email = email, pass = "secret" }));
        Assert.Equal(1, Db.Scalar("SELECT DataEntryStatus FROM LogedInUsers WHERE UserID = @id", ("id", id)));

        // The session that loaded /Index has run out by the time the member signs in.
        Assert.Equal("true", new Browser().PageMethod("/index.aspx/SignIn", new { Email = email, pass = "secret" }));
    }
}
