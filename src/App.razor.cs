using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
namespace PrinoTor.NorteVik.Mimevia;
/// <summary>
/// The root component: routes to the pages of this assembly, which carry their own banner, so
/// there is no layout.
/// </summary>
public class App : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<Router>(0);
        __builder.AddAttribute(1, "AppAssembly", typeof(App).Assembly);
        __builder.AddAttribute(2, "Found", (RenderFragment<RouteData>)(routeData => __builder2 =>
        {
            __builder2.OpenComponent<RouteView>(3);
            __builder2.AddAttribute(4, "RouteData", routeData);
            __builder2.CloseComponent();
        }));
        __builder.AddAttribute(5, "NotFound", (RenderFragment)(__builder2 =>
        {
            __builder2.AddMarkupContent(6, "<p role=\"alert\">Sorry, there's nothing at this address.</p>");
        }));
        __builder.CloseComponent();
    }
}
