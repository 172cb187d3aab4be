/*
 * Lists job openings for the "mimevia" branding and filters them by an optional category, which
 * can come from the route, the select box or a job card. OnInitializedAsync loads the categories
 * first, then loads either all jobs or the route's category. Every later change goes through the
 * SelectedCategoryId setter, which starts UpdateJobsByCategory without awaiting it. Several loads
 * can therefore overlap, and each one assigns JobsSource only if the selection it was started for
 * is still current. The two sort buttons reorder whatever list is loaded, and the next load
 * replaces it unsorted.
 */
using PrinoTor.NorteVik.Model;
using PrinoTor.NorteVik.Model.Services;
using PrinoTor.NorteVik.Mimevia.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
namespace PrinoTor.NorteVik.Mimevia.Pages;
/// <summary>
/// The optional guid constraint means /jobs shows every job, while a segment that isn't a GUID
/// doesn't match this route at all.
/// </summary>
[Route("/jobs/{CategoryId:guid?}")]
public class Jobs : ComponentBase
{
    [Parameter]
    public Guid? CategoryId { get; set; }
    /// <summary>
    /// Passed to the data service for the categories and for the unfiltered job list; the
    /// category-filtered query takes only the id.
    /// </summary>
    public string BrandingName { get; set; } = "mimevia";
    public bool ShowAllCategories { get; set; } = true;

    [Inject]
    private IProviderDataService DataService { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private HttpClient Http { get; set; }
    /// <summary>
    /// Null until GetCategories returns; the render loop checks for that before listing options.
    /// </summary>
    private IEnumerable<Category> Categories;
    private IEnumerable<Job>? JobsSource { get; set; }
    private string? _selectedCategoryId { get; set; }
    private string? SelectedCategoryId
    {
        get => _selectedCategoryId;
        // Every assignment starts a fresh load, including the empty string or the same id again;
        // the returned Task is not awaited, so the setter returns while the load is still running.
        set
        {
            _selectedCategoryId = value;
            UpdateJobsByCategory();
        }
    }
    /// <summary>
    /// Only the category branch assigns this, so clearing the filter leaves the previous category
    /// here; it is passed to each job card as CurrentCategory.
    /// </summary>
    public Category SelectedCategory { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.AddMarkupContent(0, "<div class=\"w-full bg-prime relative sm:p-8\"><div class=\"relative flex flex-col items-center justify-center\"><div><a href=\"/mimevia\" class=\"inline-block\"><img class=\"sm:w-[142px] sm:h-[142px] w-[96px] h-[96px]\" src=\"img/brand/logo-alt.svg\" alt=\"Mimevia Cruises\"></a></div>\r\n\r\n        \r\n        <h1 class=\"text-white uppercase font-semibold text-4xl sm:text-5xl lg:text-8xl tracking-wide my-20 text-center\">All Jobs</h1></div></div>\r\n\r\n\r\n\r\n");
        __builder.OpenElement(1, "section");
        __builder.AddAttribute(2, "class", "py-24 max-w-6xl mx-auto px-6");
        __builder.AddMarkupContent(3, "<header class=\"mb-5\"><div><a href=\"/mimevia\" class=\"inline-flex space-x-3 items-center font-semibold text-sm uppercase tracking-wide\"><svg class=\"text-prime w-4 h-4\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 16 16\"><g fill=\"currentColor\"><path d=\"M15,7H3.414L6.707,3.707A1,1,0,0,0,5.293,2.293l-5,5a1,1,0,0,0,0,1.414l5,5a1,1,0,1,0,1.414-1.414L3.414,9H15a1,1,0,0,0,0-2Z\"></path></g></svg>\r\n                <span>Back</span></a></div>\r\n\r\n        <h2 class=\"mt-4 text-3xl font-semibold\">Check out all the jobs</h2></header>\r\n\r\n    \r\n    ");
        __builder.OpenElement(4, "div");
        __builder.OpenElement(5, "div");
        __builder.AddAttribute(6, "class", "flex items-center");
        __builder.OpenElement(7, "div");
        __builder.AddAttribute(8, "class", "inline-flex items-center space-x-6 flex-1");
        __builder.OpenElement(9, "div");
        __builder.AddAttribute(10, "class", "text-sm");
        __builder.OpenElement(11, "strong");
        __builder.AddAttribute(12, "class", "font-semibold text-prime");
        // Count() enumerates the list on each render; while JobsSource is null, the null int?
        // renders as no text.
        __builder.AddContent(13, JobsSource?.Count());
        __builder.CloseElement();
        __builder.AddMarkupContent(14, " Opportunities\r\n                ");
        __builder.CloseElement();
        __builder.AddMarkupContent(15, "\r\n                ");
        __builder.OpenElement(16, "div");
        __builder.OpenElement(17, "select");
        __builder.AddAttribute(18, "id", "categoryPicker");
        __builder.AddAttribute(19, "class", "select-field md:!w-[320px]");
        // The select shows SelectedCategoryId and writes the chosen option's value back through
        // the setter, so picking an option starts a load; the empty first option maps to the
        // unfiltered list.
        __builder.AddAttribute(20, "value", BindConverter.FormatValue(SelectedCategoryId));
        __builder.AddAttribute(21, "onchange", EventCallback.Factory.CreateBinder(this, __value => SelectedCategoryId = __value, SelectedCategoryId));
        // Marks value as the attribute this onchange keeps updated, so the renderer's diff stays
        // in step with what the browser changed.
        __builder.SetUpdatesAttributeName("value");
        __builder.OpenElement(22, "option");
        __builder.AddAttribute(23, "value");
        __builder.AddContent(24, "Filter by category");
        __builder.CloseElement();
        if (Categories != null)
        {
            foreach (var item in Categories)
            {
                // Each option's value is the category id, which UpdateJobsByCategory later turns
                // back into a Guid with Guid.Parse.
                __builder.OpenElement(25, "option");
                __builder.AddAttribute(26, "value", item.Id);
                __builder.AddContent(27, item.Name);
                __builder.CloseElement();
            }
        }
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(28, "\r\n            \r\n            ");
        __builder.OpenElement(29, "div");
        __builder.AddAttribute(30, "class", "hidden sm:inline-flex items-center ml-auto");
        __builder.AddMarkupContent(31, "<span class=\"font-semibold text-sm mr-4\">Sort by title:</span>\r\n                ");
        __builder.OpenElement(32, "div");
        __builder.AddAttribute(33, "class", "inline-flex items-center space-x-2");
        __builder.OpenElement(34, "button");
        __builder.AddAttribute(35, "type", "button");
        // Both buttons reorder the loaded list by Title, and the render that follows the click
        // shows the new order.
        __builder.AddAttribute(36, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, SortAsc));
        __builder.AddAttribute(37, "class", "inline-flex items-center justify-center bg-prime-500 hover:bg-prime rounded w-6 h-6 sort-btn-active group");
        __builder.AddMarkupContent(38, "<svg class=\"w-4 h-4 text-prime group-hover:text-white\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 16 16\"><g fill=\"currentColor\"><path d=\"M8,11a1,1,0,0,1-.707-.293l-4-4A1,1,0,0,1,4.707,5.293L8,8.586l3.293-3.293a1,1,0,1,1,1.414,1.414l-4,4A1,1,0,0,1,8,11Z\"></path></g></svg>");
        __builder.CloseElement();
        __builder.AddMarkupContent(39, "\r\n                    ");
        __builder.OpenElement(40, "button");
        __builder.AddAttribute(41, "type", "button");
        __builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<Microsoft.AspNetCore.Components.Web.MouseEventArgs>(this, SortDesc));
        __builder.AddAttribute(43, "class", "inline-flex items-center justify-center bg-gray-200 hover:bg-prime rounded w-6 h-6 group");
        __builder.AddMarkupContent(44, "<svg class=\"w-4 h-4 text-prime group-hover:text-white\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 16 16\"><g fill=\"currentColor\"><path d=\"M12,11a1,1,0,0,1-.707-.293L8,7.414,4.707,10.707A1,1,0,0,1,3.293,9.293l4-4a1,1,0,0,1,1.414,0l4,4A1,1,0,0,1,12,11Z\"></path></g></svg>");
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(45, "\r\n        \r\n        ");
        __builder.AddMarkupContent(46, "<div class=\"mt-5 flex flex-col\"><span class=\"w-full h-[3px] bg-gray-200 mb-[3px]\"></span>\r\n            <span class=\"w-full h-[3px] bg-gray-200\"></span></div>");
        __builder.CloseElement();
        __builder.AddMarkupContent(47, "\r\n\r\n    \r\n    ");
        __builder.OpenElement(48, "div");
        __builder.AddAttribute(49, "class", "grid grid-cols-1 sm:grid-cols-2 lg:grid-cols-3 gap-12 mt-12");
        if (JobsSource != null)
        {
            foreach (var jobItem in JobsSource)
            {
                // Each job gets its own JobComponent; its CategorySelected callback passes a
                // chosen category to UpdateJobsByCategoryFromComponent, which makes that category
                // the filter.
                __builder.OpenComponent<JobComponent>(50);
                __builder.AddAttribute(51, "JobSource", jobItem);
                __builder.AddAttribute(52, "CategorySelected", Microsoft.AspNetCore.Components.CompilerServices.RuntimeHelpers.TypeCheck<EventCallback<Category>>(EventCallback.Factory.Create<Category>(this, UpdateJobsByCategoryFromComponent)));
                __builder.AddAttribute(53, "CurrentCategory", SelectedCategory);
                __builder.AddAttribute(54, "ShowAll", ShowAllCategories);
                __builder.CloseComponent();
            }
        }
        __builder.CloseElement();
        __builder.CloseElement();
    }

    /// <summary>
    /// Categories must load first, because the route branch and later category lookups search them
    /// with First.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        Categories = await DataService.GetCategories(BrandingName);
        if (CategoryId == null)
        {
            ShowAllCategories = true;
            var jobs = await DataService.GetJobs(BrandingName);
            // A category picked while the jobs load has started its own load through the setter.
            if (string.IsNullOrEmpty(SelectedCategoryId)) JobsSource = jobs;
        }
        else
        {
            try
            {
                // Assigning through the setter already starts the category's job load, before the
                // category is known to exist in Categories.
                SelectedCategoryId = $"{CategoryId}";

                // First throws when no category has the route's id, which sends control to the
                // catch block.
                SelectedCategory = Categories.First(x => x.Id == CategoryId);

                ShowAllCategories = false;

            }
            catch (Exception ex)
            {
                // Clearing the id makes the pending category load stale, so its result is dropped;
                // the setter also starts an unfiltered load, and the load below fetches the same
                // list again.
                SelectedCategoryId = "";
                ShowAllCategories = true;
                var jobs = await DataService.GetJobs(BrandingName);
                if (string.IsNullOrEmpty(SelectedCategoryId)) JobsSource = jobs;
            }
        }
    }

    private async Task UpdateJobsByCategory()
    {
        // A selection made while this load is awaited starts its own load, so this one's result is
        // dropped once SelectedCategoryId no longer holds the id it was started for.
        var requestedId = SelectedCategoryId;
        // Empty means no filter; for example, the first option has an empty value and gives the
        // full GetJobs list.
        if (string.IsNullOrEmpty(SelectedCategoryId))
        {
            ShowAllCategories = true;
            var jobs = await DataService.GetJobs(BrandingName);
            // For example, if the user picks A and then B, A's load returns with requestedId A
            // while the selection is B, so A's jobs are discarded and only B's load assigns.
            if (requestedId != SelectedCategoryId) return;
            JobsSource = jobs;

        }
        else
        {
            ShowAllCategories = false;
            var jobs = await DataService.GetJobsCategory(Guid.Parse(SelectedCategoryId));
            if (requestedId != SelectedCategoryId) return;
            JobsSource = jobs;
            // Runs after the stale check, so the id is the one the jobs were fetched for; First
            // throws if that id is not among Categories.
            SelectedCategory = Categories.First(x => x.Id == Guid.Parse(SelectedCategoryId));
            
        }
        // The onchange binder returns as soon as the setter has started this load, so the render
        // after the event happens before the jobs arrive, and this call renders them; a discarded
        // load returns before reaching it.
        StateHasChanged();
    }

    private async Task UpdateJobsByCategoryFromComponent(Category category)
    {

        // The setter starts one load for this id; awaiting a second call for the same id makes the
        // callback finish only after that category's jobs are assigned.
        SelectedCategoryId = category.Id.ToString();
        await UpdateJobsByCategory();

    }
    private void SortAsc(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        if (JobsSource == null) return;
        // ToList stores the sorted order, so later renders and Count() don't sort again; the
        // default string comparer puts null titles first.
        JobsSource = JobsSource.OrderBy(jb => jb.Title).ToList();
    }
    private void SortDesc(Microsoft.AspNetCore.Components.Web.MouseEventArgs args)
    {
        if (JobsSource == null) return;
        // As in SortAsc, a null list is left alone, and the order lasts only until the next load
        // replaces JobsSource.
        JobsSource = JobsSource.OrderByDescending(jb => jb.Title).ToList();
    }
}
