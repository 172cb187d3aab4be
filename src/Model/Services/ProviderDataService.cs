using System.Net.Http.Json;

namespace PrinoTor.NorteVik.Model.Services;

/// <summary>
/// Reads the provider's job list from data/jobs.json once per instance and filters it in memory,
/// so every call after the first load completes at once.
/// </summary>
public class ProviderDataService : IProviderDataService
{
    private readonly HttpClient _http;
    private Task<List<Job>>? _jobs;

    public ProviderDataService(HttpClient http) => _http = http;

    private Task<List<Job>> AllJobs => _jobs ??= LoadJobs();

    private async Task<List<Job>> LoadJobs() =>
        await _http.GetFromJsonAsync<List<Job>>("data/jobs.json") ?? new List<Job>();

    public async Task<IEnumerable<Category>> GetCategories(string brandingName) =>
        (await GetJobs(brandingName)).SelectMany(job => job.Categories).DistinctBy(category => category.Id).ToList();

    public async Task<IEnumerable<Job>> GetJobs(string brandingName) =>
        (await AllJobs).Where(job => job.BrandingName == brandingName).ToList();

    public async Task<IEnumerable<Job>> GetJobsCategory(Guid categoryId) =>
        (await AllJobs).Where(job => job.Categories.Any(category => category.Id == categoryId)).ToList();
}
