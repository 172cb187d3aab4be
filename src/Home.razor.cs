/*
 * Renders the brand home as fixed markup with no parameters or state, reachable at both / and
 * /mimevia: a banner whose logo links back to /mimevia, then a row of links to the jobs list and
 * the terms.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
namespace PrinoTor.NorteVik.Mimevia.Pages;
/// <summary>
/// The brand home that every logo and the Jobs page's Back link lead to; it is also the start
/// address.
/// </summary>
[Route("/")]
[Route("/mimevia")]
public class Home : ComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.AddMarkupContent(0, "<div class=\"w-full bg-prime relative sm:p-8\"><div class=\"relative flex flex-col items-center justify-center\"><div><a href=\"/mimevia\" class=\"inline-block\"><img class=\"sm:w-[142px] sm:h-[142px] w-[96px] h-[96px]\" src=\"img/brand/logo-alt.svg\" alt=\"Mimevia Cruises\"></a></div>\r\n\r\n        \r\n        <header class=\"text-white uppercase font-semibold text-4xl sm:text-5xl lg:text-7xl tracking-wide my-20 text-center\"><h1>Mimevia Cruises</h1></header></div></div>\r\n\r\n\r\n");
        // PageTests reads the anchors under section in order, so these two links must stay the
        // only ones there and keep /jobs before /terms.
        __builder.AddMarkupContent(1, "<section class=\"py-24 max-w-4xl mx-auto px-6 flex flex-col sm:flex-row items-center justify-center gap-6 font-semibold text-sm uppercase tracking-wide\"><a href=\"/jobs\" class=\"bg-prime text-white rounded px-6 py-3\">Check out all the jobs</a>\r\n        <a href=\"/terms\" class=\"text-prime\">Terms &amp; Conditions</a></section>");
    }
}
