namespace PrinoTor.NorteVik.Model;

public class Job
{
    public string Title { get; set; } = "";
    /// <summary>The brand whose board lists the job.</summary>
    public string BrandingName { get; set; } = "";
    /// <summary>Every category the job is listed in; a job may be in more than one.</summary>
    public List<Category> Categories { get; set; } = new();
}
