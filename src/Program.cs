/*
 * Builds and runs the web app: it registers a SQLite DbContext, Identity with roles, Razor Pages
 * and server-side Blazor, applies pending migrations, then maps the pages, the Blazor hub and a
 * fallback to _Host.
 */
using BelteTo.Data;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

var builder = WebApplication.CreateBuilder(args);

// The migrations ship without a model snapshot, so EF Core would take the model as changed.
builder.Services.AddDbContext<ApplicationDbContext>(options => options
    .UseSqlite(builder.Configuration.GetConnectionString("DefaultConnection"))
    .ConfigureWarnings(warnings => warnings.Ignore(RelationalEventId.PendingModelChangesWarning)));
builder.Services.AddDefaultIdentity<IdentityUser>()
    .AddRoles<IdentityRole>()
    .AddEntityFrameworkStores<ApplicationDbContext>();
builder.Services.AddRazorPages();
builder.Services.AddServerSideBlazor();

var app = builder.Build();

// A scope is needed because AddDbContext registers the context as scoped, and migration completes
// before Run starts serving.
using (var scope = app.Services.CreateScope())
{
    scope.ServiceProvider.GetRequiredService<ApplicationDbContext>().Database.Migrate();
}

app.UseAuthentication();
app.UseAuthorization();

app.MapStaticAssets();
app.MapRazorPages();
app.MapBlazorHub();
app.MapFallbackToPage("/_Host");

app.Run();
