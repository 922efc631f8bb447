/*
 * An administrator-only page for viewing and changing the single Settings row whose key is
 * "patrolNo". OnInitializedAsync runs first: it sets the key, loads that row (creating it with
 * "4000" if absent) and copies its value into patrolSettingModel. The form edits that model in
 * place. A valid submit reads the row again by the same key, records the value being replaced in
 * oldValue, stores the new value and saves. It then sets valueChanged, so the next render shows
 * both the old and the new number under the form.
 */
#pragma warning disable 1591

namespace BelteTo.Pages
{
    #region Using Directives

    using System;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore;
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Authorization;
    using Microsoft.AspNetCore.Components.Forms;
    using Microsoft.AspNetCore.Components.Rendering;
    using Microsoft.AspNetCore.Components.Web;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Identity;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging;
    using BelteTo;
    using BelteTo.Data;
    using BelteTo.Dtos;
#nullable enable

    #endregion

    [Route("/EditPatrolNoSetting")]
    public class EditPatrolNoSetting : ComponentBase
    {
        // Injected services.

        // Authentication state provider
        [Inject] private AuthenticationStateProvider AuthenticationStateProvider { get; set; } = default!;
        // Management of user Roles
        [Inject] private RoleManager<IdentityRole> _RoleManager { get; set; } = default!;
        // Management of Users
        [Inject] private UserManager<IdentityUser> _UserManager { get; set; } = default!;
        // Database Context
        [Inject] private ApplicationDbContext _dbContext { get; set; } = default!;
        // Navigation Manager that allows us to change routes
        [Inject] private NavigationManager NavManager { get; set; } = default!;

        // Local variables

        // Constants
        string ADMINISTRATION_ROLE = "Administrators"; // string that holds the Administrator's Role name

        /// <summary>
        /// Empty until OnInitializedAsync copies the stored value into it.
        /// </summary>
        private string oldValue = "";

        /// <summary>
        /// False hides the old/new paragraphs; only HandleValidSubmitAsync sets it, and nothing
        /// resets it, so they stay visible after the first save.
        /// </summary>
        private bool valueChanged = false;

        // The PatrolSetting model 
        private PatrolNoSettingDto patrolSettingModel = new PatrolNoSettingDto();

        /// <summary>
        /// The integer passed to each builder call is a fixed sequence number that Blazor's diffing
        /// uses to match output between renders, so each call site keeps its own literal.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<AuthorizeView>(0);
            builder.AddAttribute(1, "Authorized", (RenderFragment<AuthenticationState>)(context => authorizedBuilder =>
            {
                // AuthorizeView only separates signed-in from anonymous users, so the role is
                // checked here; a signed-in user outside the role gets the else branch message.
                if (context.User.IsInRole(ADMINISTRATION_ROLE))
                {
                    authorizedBuilder.OpenComponent<PageTitle>(2);
                    authorizedBuilder.AddAttribute(3, "ChildContent", (RenderFragment)(titleBuilder =>
                    {
                        titleBuilder.AddContent(4, "Patrol Logs");
                    }));
                    authorizedBuilder.CloseComponent();
                    authorizedBuilder.AddMarkupContent(5, "\r\n        ");
                    authorizedBuilder.AddMarkupContent(6, "<h1>Edit Patrol Log</h1>");

                    authorizedBuilder.OpenComponent<EditForm>(7);
                    // The EditForm edits the page's own DTO instance, so whatever InputText writes
                    // is already in patrolSettingModel when OnValidSubmit fires, after
                    // DataAnnotationsValidator has passed.
                    authorizedBuilder.AddAttribute(8, "Model", patrolSettingModel);
                    authorizedBuilder.AddAttribute(9, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmitAsync));
                    authorizedBuilder.AddAttribute(10, "ChildContent", (RenderFragment<EditContext>)(editFormContext => formBuilder =>
                    {
                        formBuilder.OpenComponent<DataAnnotationsValidator>(11);
                        formBuilder.CloseComponent();
                        formBuilder.AddMarkupContent(12, "\r\n                ");
                        formBuilder.OpenComponent<ValidationSummary>(13);
                        formBuilder.CloseComponent();
                        formBuilder.AddMarkupContent(14, "\r\n\r\n                ");

                        formBuilder.OpenElement(15, "label");
                        formBuilder.AddMarkupContent(16, " Actual Patrol No:\r\n                    ");
                        formBuilder.OpenComponent<InputText>(17);
                        formBuilder.AddAttribute(18, "Value", patrolSettingModel.Value);
                        // ValueChanged pushes each edit back into the model, making it a two-way
                        // binding.
                        formBuilder.AddAttribute(19, "ValueChanged", EventCallback.Factory.Create<string>(this, (string value) => patrolSettingModel.Value = value));
                        // ValueExpression tells EditForm's validation which model field this input
                        // belongs to, so messages can be tied to Value.
                        formBuilder.AddAttribute(20, "ValueExpression", (Expression<Func<string>>)(() => patrolSettingModel.Value));
                        formBuilder.CloseComponent();
                        formBuilder.CloseElement();
                        formBuilder.AddMarkupContent(21, "\r\n                ");
                        formBuilder.AddMarkupContent(22, "<button type=\"submit\">Save</button>");
                    }));
                    authorizedBuilder.CloseComponent();

                    // Reached only after at least one save has completed.
                    if (valueChanged)
                    {
                        authorizedBuilder.AddMarkupContent(23, "<br>\r\n                ");
                        authorizedBuilder.OpenElement(24, "p");
                        authorizedBuilder.AddAttribute(25, "class", "font-weight-bold");
                        authorizedBuilder.AddContent(26, "Old Patrol Log No: ");
                        // oldValue is the value that the last save replaced.
                        authorizedBuilder.AddContent(27, oldValue);
                        authorizedBuilder.CloseElement();
                        authorizedBuilder.AddMarkupContent(28, "\r\n                ");
                        authorizedBuilder.OpenElement(29, "p");
                        authorizedBuilder.AddAttribute(30, "class", "font-weight-bold");
                        authorizedBuilder.AddContent(31, "Patrol Log No Updated to: ");
                        authorizedBuilder.AddContent(32, patrolSettingModel.Value);
                        authorizedBuilder.CloseElement();
                    }
                }
                else
                {
                    authorizedBuilder.OpenElement(33, "p");
                    authorizedBuilder.AddContent(34, "You're not signed in as a user in ");
                    authorizedBuilder.AddContent(35, ADMINISTRATION_ROLE);
                    authorizedBuilder.AddContent(36, ".");
                    authorizedBuilder.CloseElement();
                }
            }));
            builder.AddAttribute(37, "NotAuthorized", (RenderFragment<AuthenticationState>)(context => notAuthorizedBuilder =>
            {
                notAuthorizedBuilder.AddMarkupContent(38, "<p>You're not loggged in.</p>");
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            patrolSettingModel.Key = "patrolNo";
            // FindAsync looks the row up by primary key, which is the "patrolNo" string.
            Setting patrolNoSetting = await _dbContext.Settings.FindAsync(patrolSettingModel.Key);
            if (patrolNoSetting == null)
            {
                // Starting value for a fresh database.
                patrolNoSetting = new Setting { Key = patrolSettingModel.Key, Value = "4000" };
                _dbContext.Add(patrolNoSetting);
                await _dbContext.SaveChangesAsync();
            }
            // Keeps the value as loaded; each save sets it to the value that save replaces.
            oldValue = patrolNoSetting.Value;
            patrolSettingModel.Value = patrolNoSetting?.Value ?? "4000";
        }

        private async Task HandleValidSubmitAsync()
        {
            // Uses the Key set in OnInitializedAsync. The same context returns the entity it is
            // already tracking, so changing Value below marks it modified for SaveChangesAsync.
            Setting patrolNoSetting = await _dbContext.Settings.FindAsync(patrolSettingModel.Key);
            // Captured before the assignment, so it holds the value being replaced. With 4000
            // stored and 4100 submitted, oldValue becomes "4000".
            oldValue = patrolNoSetting.Value;
            patrolNoSetting.Value = patrolSettingModel.Value;
            await _dbContext.SaveChangesAsync();
            // Set after the save has been awaited. Blazor re-renders once the handler finishes,
            // which makes the old/new paragraphs appear.
            valueChanged = true;
        }
    }
}
#pragma warning restore 1591
