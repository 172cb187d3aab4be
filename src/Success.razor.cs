/*
 * Renders a confirmation page for a job application, showing the job title from the route in the
 * heading and again in the message card. The title comes straight from the URL segment, so
 * whatever text that segment holds is what the page shows.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
namespace PrinoTor.NorteVik.Mimevia.Pages;

/// <summary>
/// The segment is required, so /success with no title doesn't match this route.
/// </summary>
[Route("/success/{JobTitle}")]
public class Success : ComponentBase
{
    [Parameter]
    public string? JobTitle { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "w-full bg-prime relative px-6 sm:p-8");
        __builder.OpenElement(2, "div");
        __builder.AddAttribute(3, "class", "relative flex flex-col items-center justify-center");
        __builder.AddMarkupContent(4, "<div><a href=\"/mimevia\" class=\"inline-block\"><img class=\"sm:w-[142px] sm:h-[142px] w-[96px] h-[96px]\" src=\"img/brand/logo-alt.svg\" alt=\"Mimevia Cruises\"></a></div>\r\n\r\n        \r\n        ");
        __builder.OpenElement(5, "header");
        __builder.AddAttribute(6, "class", "text-white uppercase font-semibold text-4xl sm:text-5xl lg:text-7xl tracking-wide my-20 text-center");
        __builder.AddMarkupContent(7, "<h1>Success</h1>\r\n            ");
        __builder.OpenElement(8, "div");
        __builder.AddAttribute(9, "class", "mt-4 font-medium text-lg");
        __builder.AddContent(10, "Thank you for applying to the ");
        // AddContent renders the value as text, so markup in the title is shown literally rather
        // than parsed; a null title leaves the gap between the two phrases empty.
        __builder.AddContent(11, JobTitle);
        __builder.AddContent(12, " position");
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(13, "\r\n\r\n\r\n");
        __builder.OpenElement(14, "section");
        __builder.AddAttribute(15, "class", "py-12 lg:py-24 max-w-6xl mx-auto px-6 relative");
        __builder.OpenElement(16, "div");
        __builder.AddAttribute(17, "class", "w-full lg:absolute -top-16");
        __builder.OpenElement(18, "div");
        __builder.AddAttribute(19, "class", "bg-white mx-auto max-w-3xl shadow-3xl rounded-lg");
        __builder.OpenElement(20, "div");
        __builder.AddAttribute(21, "class", "py-9 px-6 text-center max-w-xl md:max-w-2xl mx-auto md:text-lg");
        __builder.AddMarkupContent(22, "\r\n                We have received your application submission to the ");
        __builder.OpenElement(23, "span");
        __builder.AddAttribute(24, "class", "font-medium");
        // The card repeats the same route value in a medium-weight span, so both places always
        // show the same title.
        __builder.AddContent(25, JobTitle);
        __builder.CloseElement();
        __builder.AddMarkupContent(26, " position, and will be reviewing your resume shortly.\r\n            ");
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
