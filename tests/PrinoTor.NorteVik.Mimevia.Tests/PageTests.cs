/*
 * Renders the Success, Terms and Home pages alone, with no services registered. The Success case
 * passes markup as JobTitle and expects it back as escaped text in the sentence and as plain text
 * in the span, with no b element created.
 */
using Bunit;
using PrinoTor.NorteVik.Mimevia.Pages;
using Xunit;

namespace PrinoTor.NorteVik.Mimevia.Tests;

public class PageTests : BunitContext
{
    [Fact]
    public void Success_shows_the_title_as_text_in_both_places()
    {
        var cut = Render<Success>(p => p.Add(x => x.JobTitle, "<b>Cook</b>"));

        Assert.Empty(cut.FindAll("b"));
        Assert.Contains("Thank you for applying to the &lt;b&gt;Cook&lt;/b&gt; position", cut.Markup);
        Assert.Equal("<b>Cook</b>", cut.Find("span.font-medium").TextContent);
    }

    [Fact]
    public void Terms_shows_its_heading()
    {
        Assert.Equal("Terms & Conditions", Render<Terms>().Find("h1").TextContent);
    }

    [Fact]
    public void Home_links_to_jobs_and_terms()
    {
        var links = Render<Home>().FindAll("section a").Select(a => a.GetAttribute("href"));

        Assert.Equal(new[] { "/jobs", "/terms" }, links);
    }
}
