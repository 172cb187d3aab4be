using System.Net;

namespace PrinoTor.NorteVik.Mimevia.Tests;

/// <summary>Answers each request with the file at its path under the copied wwwroot, as the host would.</summary>
public class FileHandler : HttpMessageHandler
{
    public int Requests { get; private set; }

    public static HttpClient Client(FileHandler handler) => new(handler) { BaseAddress = new Uri("http://localhost/") };

    protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        Requests++;
        var path = Path.Combine(AppContext.BaseDirectory, "wwwroot", request.RequestUri!.AbsolutePath.TrimStart('/'));
        return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(File.ReadAllText(path)) });
    }
}
