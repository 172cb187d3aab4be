/*
 * Renders one job card from its parameters alone and keeps no state. The title goes in an h3,
 * followed by a div that holds either a button per category of the job or one span with the
 * current category's name. Each button passes its category to CategorySelected when clicked.
 * ShowAll picks between the two forms; the parent owns filtering and decides which form each card
 * takes.
 */
using PrinoTor.NorteVik.Model;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
namespace PrinoTor.NorteVik.Mimevia.Shared;
/// <summary>
/// One job card on the Jobs page: the title, then either every category of the job as a button
/// that asks the page to filter by it, or the category the page is filtered by.
/// </summary>
public class JobComponent : ComponentBase
{
    /// <summary>
    /// Must be set: rendering reads its Title and Categories directly.
    /// </summary>
    [Parameter]
    public Job JobSource { get; set; } = default!;
    [Parameter]
    public EventCallback<Category> CategorySelected { get; set; }
    [Parameter]
    public Category? CurrentCategory { get; set; }
    [Parameter]
    public bool ShowAll { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "bg-white shadow-3xl rounded-lg p-6 flex flex-col");
        __builder.OpenElement(2, "h3");
        __builder.AddAttribute(3, "class", "text-xl font-semibold");
        __builder.AddContent(4, JobSource.Title);
        __builder.CloseElement();
        __builder.OpenElement(5, "div");
        __builder.AddAttribute(6, "class", "mt-4 flex flex-wrap gap-2 text-xs font-semibold uppercase tracking-wide text-prime");
        if (ShowAll)
        {
            foreach (var category in JobSource.Categories)
            {
                __builder.OpenElement(7, "button");
                __builder.AddAttribute(8, "type", "button");
                // The foreach variable is fresh on each pass, so each button's lambda reports its
                // own category, not the last one.
                __builder.AddAttribute(9, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, () => CategorySelected.InvokeAsync(category)));
                __builder.AddAttribute(10, "class", "bg-prime-500 hover:bg-prime hover:text-white rounded px-2 py-1 uppercase");
                __builder.AddContent(11, category.Name);
                __builder.CloseElement();
            }
        }
        else
        {
            __builder.OpenElement(12, "span");
            // With no current category the span is rendered empty.
            __builder.AddContent(13, CurrentCategory?.Name);
            __builder.CloseElement();
        }
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
