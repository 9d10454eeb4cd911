/*
 * Loads the public Index page and checks that both age lists offer exactly 18 to 69; Range(18, 52)
 * gives those 52 values.
 */
namespace PerfectMarriage.Tests;

public class IndexTests
{
    [Fact]
    public void Index_lists_the_ages_18_to_69_in_both_age_lists()
    {
        var browser = new Browser();
        browser.Get("/Index");
        var ages = Enumerable.Range(18, 52).Select(a => a.ToString()).ToArray();
        Assert.Equal(ages, browser.Options("inputAgeFrom"));
        Assert.Equal(ages, browser.Options("inputAgeTo"));
    }
}
