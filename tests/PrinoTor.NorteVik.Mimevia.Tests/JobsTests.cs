/*
 * Renders the Jobs page in bUnit over the file-backed HttpClient and the real service, then drives
 * it through the #categoryPicker select, each card's category buttons and the sort buttons under
 * .ml-auto. The checks cover titles, the count in the first strong element and the picker's value,
 * all against the shipped data. RenderJobs waits for a card, since the jobs arrive only after the
 * service's task completes.
 */
using Bunit;
using Microsoft.Extensions.DependencyInjection;
using PrinoTor.NorteVik.Mimevia.Pages;
using PrinoTor.NorteVik.Model;
using PrinoTor.NorteVik.Model.Services;
using Xunit;

namespace PrinoTor.NorteVik.Mimevia.Tests;

/// <summary>The Jobs page with the real data service, registered as Program registers it, over the shipped data file.</summary>
public class JobsTests : BunitContext
{
    /// <summary>
    /// The id of the Hotel category in the shipped data, which the picker uses as that option's
    /// value.
    /// </summary>
    private const string Hotel = "ffad8599-f426-4fde-9a41-6205477e6af9";

    public JobsTests()
    {
        // Registered scoped, as Program does, so the service is built with this client.
        Services.AddScoped(sp => FileHandler.Client(new FileHandler()));
        Services.AddScoped<IProviderDataService, ProviderDataService>();
    }

    private IRenderedComponent<Jobs> RenderJobs(Guid? categoryId = null)
    {
        var cut = Render<Jobs>(p => p.Add(x => x.CategoryId, categoryId));
        // WaitForAssertion re-checks after each render until at least one card title appears.
        cut.WaitForAssertion(() => Assert.NotEmpty(cut.FindAll("h3")));
        return cut;
    }

    private static string[] Titles(IRenderedComponent<Jobs> cut) => cut.FindAll("h3").Select(h => h.TextContent).ToArray();

    private static string Count(IRenderedComponent<Jobs> cut) => cut.Find("strong").TextContent;

    [Fact]
    public void Lists_the_brands_jobs_and_sorts_them_by_title()
    {
        var cut = RenderJobs();

        Assert.Equal("5", Count(cut));
        Assert.Equal(new[] { "Sous Chef", "Assistant Waiter", "Third Officer", "Cabin Steward", "Electrician" }, Titles(cut));
        Assert.Equal(new[] { "Filter by category", "Culinary", "Hotel", "Deck & Engine" }, cut.FindAll("option").Select(o => o.TextContent));

        // The first sort button orders titles A to Z and the second Z to A; before either click
        // the order is that of the data.
        cut.FindAll(".ml-auto button")[0].Click();
        Assert.Equal(new[] { "Assistant Waiter", "Cabin Steward", "Electrician", "Sous Chef", "Third Officer" }, Titles(cut));
        cut.FindAll(".ml-auto button")[1].Click();
        Assert.Equal(new[] { "Third Officer", "Sous Chef", "Electrician", "Cabin Steward", "Assistant Waiter" }, Titles(cut));
    }

    [Fact]
    public void The_select_filters_by_category_and_back_to_all()
    {
        var cut = RenderJobs();

        cut.Find("#categoryPicker").Change(Hotel);
        Assert.Equal("2", Count(cut));
        Assert.Equal(new[] { "Assistant Waiter", "Cabin Steward" }, Titles(cut));
        // Filtered cards show the chosen category as a span instead of their buttons.
        Assert.Equal(new[] { "Hotel", "Hotel" }, cut.FindAll("h3 + div span").Select(s => s.TextContent));

        cut.Find("#categoryPicker").Change("");
        Assert.Equal("5", Count(cut));
    }

    [Fact]
    public void A_cards_category_button_filters_and_the_select_shows_it()
    {
        var cut = RenderJobs();

        // A button's parent div follows the card's h3, so this picks the Deck & Engine button on
        // the Electrician card; Single fails unless exactly one button matches.
        cut.FindAll("h3 + div button").Single(b => b.TextContent == "Deck & Engine" && b.ParentElement!.PreviousElementSibling!.TextContent == "Electrician").Click();

        Assert.Equal(new[] { "Third Officer", "Electrician" }, Titles(cut));
        Assert.Equal("c57c5a64-aedf-4809-8d75-77dac6dc41d9", cut.Find("#categoryPicker").GetAttribute("value"));
    }

    [Fact]
    public void The_route_id_selects_a_known_category_and_falls_back_to_all_for_an_unknown_one()
    {
        var known = RenderJobs(Guid.Parse(Hotel));
        Assert.Equal(new[] { "Assistant Waiter", "Cabin Steward" }, Titles(known));
        Assert.Equal(Hotel, known.Find("#categoryPicker").GetAttribute("value"));

        var unknown = RenderJobs(Guid.NewGuid());
        Assert.Equal("5", Count(unknown));
        Assert.Equal("", unknown.Find("#categoryPicker").GetAttribute("value"));
    }

    [Fact]
    public async Task A_category_load_that_ends_after_the_unknown_id_fallback_leaves_all_jobs()
    {
        var held = new HeldCategoryLoads(new ProviderDataService(FileHandler.Client(new FileHandler())));
        // Added after the constructor's registration, so this later one is what the page resolves.
        Services.AddScoped<IProviderDataService>(_ => held);
        var cut = RenderJobs(Guid.NewGuid());

        // Releasing on the renderer's dispatcher lets the held load for the random id finish after
        // the fallback; that load matches no job, so a count of five shows its late result was not
        // applied.
        await cut.InvokeAsync(() => held.Release.SetResult());
        cut.FindAll(".ml-auto button")[0].Click();

        Assert.Equal("5", Count(cut));
    }

    /// <summary>The real service, with each category load held until Release is set.</summary>
    private sealed class HeldCategoryLoads(IProviderDataService inner) : IProviderDataService
    {
        /// <summary>
        /// Shared by every GetJobsCategory call; once set, all later calls pass straight through.
        /// </summary>
        public TaskCompletionSource Release { get; } = new();
        public Task<IEnumerable<Category>> GetCategories(string brandingName) => inner.GetCategories(brandingName);
        public Task<IEnumerable<Job>> GetJobs(string brandingName) => inner.GetJobs(brandingName);
        public async Task<IEnumerable<Job>> GetJobsCategory(Guid categoryId)
        {
            await Release.Task;
            return await inner.GetJobsCategory(categoryId);
        }
    }
}
