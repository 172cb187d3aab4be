/*
 * Lists jobs and their categories by brand name, or jobs by category id, asynchronously.
 */
namespace PrinoTor.NorteVik.Model.Services;

public interface IProviderDataService
{
    Task<IEnumerable<Category>> GetCategories(string brandingName);
    Task<IEnumerable<Job>> GetJobs(string brandingName);
    Task<IEnumerable<Job>> GetJobsCategory(Guid categoryId);
}
