/*
 * Mounts App at #app and registers, per scope, an HttpClient on the host's base address and the
 * data service that reads through it.
 */
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using PrinoTor.NorteVik.Mimevia;
using PrinoTor.NorteVik.Model.Services;

var builder = WebAssemblyHostBuilder.CreateDefault(args);
builder.RootComponents.Add<App>("#app");

builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
builder.Services.AddScoped<IProviderDataService, ProviderDataService>();

await builder.Build().RunAsync();
