/*
 * Runs brand and category filters through one service over the shipped file; the Culinary id
 * returns Sous Chef then Assistant Waiter.
 */
using PrinoTor.NorteVik.Model.Services;
using Xunit;

namespace PrinoTor.NorteVik.Mimevia.Tests;

public class ProviderDataServiceTests
{
    [Fact]
    public async Task Filters_by_brand_and_category_over_one_load()
    {
        var handler = new FileHandler();
        var service = new ProviderDataService(FileHandler.Client(handler));

        Assert.DoesNotContain("Spa Therapist", (await service.GetJobs("mimevia")).Select(j => j.Title));
        Assert.DoesNotContain("Wellness", (await service.GetCategories("mimevia")).Select(c => c.Name));
        var culinary = await service.GetJobsCategory(Guid.Parse("0470870c-8444-42a9-b9b2-d9be0abe7407"));
        Assert.Equal(new[] { "Sous Chef", "Assistant Waiter" }, culinary.Select(j => j.Title));
        // Three calls, one request: the load task is cached per instance.
        Assert.Equal(1, handler.Requests);
    }
}
