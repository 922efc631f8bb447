/*
 * Integration tests that boot the real app through WebApplicationFactory, then check the patrol
 * number form, the logs-by-patrol table and the modal, either over HTTP or by rendering components
 * with bUnit. The constructor copies the app's DbContext, RoleManager and UserManager into bUnit's
 * container, so rendered pages and HTTP requests share one migrated database file.
 */
using System.Net;
using BelteTo.Data;
using BelteTo.Pages;
using Bunit;
using Bunit.TestDoubles;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Identity;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace BelteTo.Tests
{
    /// <summary>
    /// Starts the app as Program joins it, on a database file of its own made by its migration,
    /// and renders the pages with the app's own DbContext and Identity services.
    /// </summary>
    public class AppTests : BunitContext
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a fresh temporary database file
        /// that startup migrates.
        /// </summary>
        private readonly WebApplicationFactory<Program> app = new WebApplicationFactory<Program>()
            .WithWebHostBuilder(host => host.UseSetting("ConnectionStrings:DefaultConnection", "Data Source=" + Path.GetTempFileName()));

        public AppTests()
        {
            // The services come from one scope and are registered as singletons, so every rendered
            // component shares one DbContext instance and its tracked entities.
            IServiceProvider services = app.Services.CreateScope().ServiceProvider;
            Services.AddSingleton(services.GetRequiredService<ApplicationDbContext>());
            Services.AddSingleton(services.GetRequiredService<RoleManager<IdentityRole>>());
            Services.AddSingleton(services.GetRequiredService<UserManager<IdentityUser>>());
        }

        [Fact]
        public async Task StartServesThePagesSignedOut()
        {
            HttpClient client = app.CreateClient();
            Assert.Contains("<p>You're not loggged in.</p>", await client.GetStringAsync("/EditPatrolNoSetting"));
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Identity/Account/Login")).StatusCode);
        }

        [Fact]
        public void AdministratorSavesOnlyAValidPatrolNo()
        {
            IRenderedComponent<EditPatrolNoSetting> page = RenderSignedIn("Administrators");
            // WaitForAssertion retries until the input shows the stored 4000, so a value that
            // arrives after the first render still passes.
            page.WaitForAssertion(() => Assert.Equal("4000", page.Find("input").GetAttribute("value")));
            Assert.Equal("4000", StoredPatrolNo());

            // An empty value fails the Required rule on the form model, so the save is skipped: no
            // confirmation text appears and the stored value stays 4000.
            page.Find("input").Change("");
            page.Find("form").Submit();
            page.WaitForAssertion(() => Assert.Contains("The Value field is required.", page.Markup));
            Assert.DoesNotContain("Old Patrol Log No", page.Markup);
            Assert.Equal("4000", StoredPatrolNo());

            page.Find("input").Change("4100");
            page.Find("form").Submit();
            page.WaitForAssertion(() => Assert.Contains("Patrol Log No Updated to: 4100", page.Markup));
            Assert.Contains("Old Patrol Log No: 4000", page.Markup);
            Assert.Equal("4100", StoredPatrolNo());
        }

        [Fact]
        public void UserOutsideAdministratorsGetsNoForm()
        {
            // With no roles, the user is signed in but outside Administrators.
            IRenderedComponent<EditPatrolNoSetting> page = RenderSignedIn();
            Assert.Contains("You're not signed in as a user in Administrators.", page.Markup);
            Assert.Empty(page.FindAll("form"));
        }

        [Fact]
        public void LogsByIdPatrolListsTheSignaturesOfLog14002()
        {
            // The log is written through its own scope, and the page then reads it from the
            // database through its shared context.
            ApplicationDbContext db = NewDbContext();
            db.PatrolLogs.Add(new PatrolLog
            {
                Id = 14002,
                PatrolNo = 4001,
                PatrolTime = new PatrolTime { ArrivalTime = DateTime.Now },
                SupplyLogs = { new SupplyLog { Type = "Water" } },
                Signatures = { new Signature { FullName = "Ann Lee" }, new Signature { FullName = "Bo Park" } },
            });
            db.SaveChanges();

            IRenderedComponent<LogsByIdPatrol> page = Render<LogsByIdPatrol>();
            // Four body rows are expected in all; the first two are this log's two signatures,
            // each row headed by its PatrolNo.
            page.WaitForAssertion(() => Assert.Equal(4, page.FindAll("tbody tr").Count));
            var rows = page.FindAll("tbody tr").Take(2);
            Assert.All(rows, row => Assert.Equal("4001", row.QuerySelector("th")!.TextContent));
            Assert.Equal(new[] { "Ann Lee", "Bo Park" }, rows.Select(row => row.QuerySelector("td")!.TextContent));
        }

        [Fact]
        public async Task LogsByIdPatrolServesWithoutLog14002OrItsPatrolTime()
        {
            HttpClient client = app.CreateClient();
            // The page must serve before the log exists, and again once a log with no PatrolTime
            // and a default PatrolNo of 0 is stored.
            Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/logsByIdPatrol")).StatusCode);

            ApplicationDbContext db = NewDbContext();
            db.PatrolLogs.Add(new PatrolLog { Id = 14002, Signatures = { new Signature { FullName = "Ann Lee" } } });
            db.SaveChanges();
            Assert.Contains("<td>Ann Lee</td>", await client.GetStringAsync("/logsByIdPatrol"));
        }

        [Fact]
        public void ModalShowsTheSavedMessage()
        {
            Assert.Equal("Changes Has Been Saved", Render<Modal>().Find("#popup1.overlay .content").TextContent);
        }

        private IRenderedComponent<EditPatrolNoSetting> RenderSignedIn(params string[] roles)
        {
            BunitAuthorizationContext auth = AddAuthorization();
            auth.SetAuthorized("officer");
            auth.SetRoles(roles);
            return Render<EditPatrolNoSetting>();
        }

        /// <summary>
        /// Each call opens a new scope, so reads hit the database file instead of entities already
        /// tracked by the page's context.
        /// </summary>
        private ApplicationDbContext NewDbContext() => app.Services.CreateScope().ServiceProvider.GetRequiredService<ApplicationDbContext>();

        private string StoredPatrolNo() => NewDbContext().Settings.Find("patrolNo")!.Value;
    }
}
