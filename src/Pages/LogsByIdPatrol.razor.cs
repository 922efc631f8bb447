/*
 * A page that loads the patrol log with Id 14002, together with its signatures, supply logs and
 * patrol time. It shows that log's signatures as table rows. OnInitializedAsync fills patrolLog
 * and writes a signature count, the arrival time and each supply log's type to the console.
 * BuildRenderTree reads patrolLog for the table rows and the separate AlonePatrolLog instance for
 * the span above the table.
 */
#pragma warning disable 1591

namespace BelteTo.Pages
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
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

    #endregion

    [Route("/logsByIdPatrol")]
    public class LogsByIdPatrol : ComponentBase
    {
        [Inject] private AuthenticationStateProvider AuthenticationStateProvider { get; set; } = default!;
        // Management of user Roles
        [Inject] private RoleManager<IdentityRole> _RoleManager { get; set; } = default!;
        // Management of Users
        [Inject] private UserManager<IdentityUser> _UserManager { get; set; } = default!;
        // Database Context
        [Inject] private ApplicationDbContext _dbContext { get; set; } = default!;
        // Navigation Manager that allows us to change routes
        [Inject] private NavigationManager NavManager { get; set; } = default!;

        /// <summary>
        /// A separate instance from patrolLog; only the span in BuildRenderTree reads it.
        /// </summary>
        private PatrolLog AlonePatrolLog = new PatrolLog();
        private ICollection<BelteTo.Data.Signature> LocalSignatures;
        /// <summary>
        /// Starts as an empty PatrolLog so a render before loading finishes has an object to read.
        /// </summary>
        private PatrolLog patrolLog = new PatrolLog();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PageTitle>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(titleBuilder =>
            {
                titleBuilder.AddContent(2, "Show Logs By Patrol ID Test");
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(3, "\r\n");
            builder.AddMarkupContent(4, "<h1>General Info By Patrol ID</h1>\r\n\r\n\r\n\r\n");
            builder.AddMarkupContent(5, "<h2>Hellos</h2>\r\n\r\n");
            builder.AddMarkupContent(6, "<h3>Patrol ID</h3>\r\n\r\n\r\n\r\n");

            builder.OpenElement(7, "span");
            // Reads AlonePatrolLog, not the loaded patrolLog.
            builder.AddContent(8, AlonePatrolLog.PatrolNo);
            builder.CloseElement();
            builder.AddMarkupContent(9, "\r\n");

            builder.OpenElement(10, "table");
            builder.AddAttribute(11, "class", "table");
            builder.AddMarkupContent(12, "<thead><tr><th scope=\"col\">#</th>\r\n      <th scope=\"col\">Name</th>\r\n      <th scope=\"col\">Last</th>\r\n      <th scope=\"col\">Handle</th></tr></thead>\r\n  ");
            builder.OpenElement(13, "tbody");
            // The first render can happen while OnInitializedAsync is still awaiting the query, so
            // this may read the initial empty PatrolLog. Blazor renders again once loading
            // completes.
            foreach (BelteTo.Data.Signature signature in patrolLog.Signatures)
            {
                builder.OpenElement(14, "tr");
                builder.OpenElement(15, "th");
                builder.AddAttribute(16, "scope", "row");
                // Each row's header cell repeats the log's PatrolNo; only the name cell varies per
                // signature.
                builder.AddContent(17, patrolLog.PatrolNo);
                builder.CloseElement();
                builder.AddMarkupContent(18, "\r\n        ");
                builder.OpenElement(19, "td");
                builder.AddContent(20, signature.FullName);
                builder.CloseElement();
                builder.AddMarkupContent(21, "\r\n        ");
                builder.AddMarkupContent(22, "<td>Otto</td>\r\n        ");
                builder.AddMarkupContent(23, "<td>asd</td>");
                builder.CloseElement();
            }
            // These two rows are fixed markup, added after the loop whatever the data holds.
            builder.AddMarkupContent(24, "<tr><th scope=\"row\">2</th>\r\n      <td>Jacob</td>\r\n      <td>Thornton</td>\r\n      <td>asd</td></tr>\r\n    ");
            builder.AddMarkupContent(25, "<tr><th scope=\"row\">3</th>\r\n      <td colspan=\"2\">Larry the Bird</td>\r\n      <td>asd</td></tr>");
            builder.CloseElement();
            builder.CloseElement();
        }

        protected override async Task OnInitializedAsync()
        {
            // The Include calls load the related data in the same query, so the loops and console
            // output below read populated navigations. FirstOrDefaultAsync yields null when no log
            // has this Id.
            patrolLog = await _dbContext.PatrolLogs
                .Include(pl => pl.Signatures)
                .Include(pl => pl.SupplyLogs)
                .Include(pl => pl.PatrolTime)
                .FirstOrDefaultAsync(pl => pl.Id == 14002) ?? new PatrolLog();
            // With no such log the page keeps an empty one, and a log with no PatrolTime prints an
            // empty line.
            Console.WriteLine(patrolLog.Signatures.Count);
            Console.WriteLine(patrolLog.PatrolTime?.ArrivalTime);
            // Writes each supply log's Type to the server console; nothing here is rendered.
            foreach (SupplyLog supplyLog in patrolLog.SupplyLogs)
            {
                Console.WriteLine(supplyLog.Type);
            }
        }
    }
}
#pragma warning restore 1591
