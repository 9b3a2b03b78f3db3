/*
 * Builds the host from RollerWebModule and initializes its ABP modules, which creates the
 * database, before the middleware runs. The public partial Program lets the tests'
 * WebApplicationFactory start it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.Roller.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<RollerWebModule>();

var app = builder.Build();
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.UseStaticFiles();
app.UseRouting();
app.UseAuthentication();
app.UseAuthorization();
app.MapRazorPages();
app.Run();

public partial class Program
{
}
