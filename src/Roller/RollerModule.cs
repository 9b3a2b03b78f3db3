/*
 * Puts the Roller data layer into ABP. RollerDbContext runs on SQLite with the "Default"
 * connection string, and at initialization the schema is created when the database does not exist
 * yet.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.Stubs;

namespace Zalvotia.Ics.Roller;

[DependsOn(typeof(AbpStubsModule))]
public class RollerModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<RollerDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // AddDbContext registers the context as scoped, so a scope is opened to resolve it and is
        // disposed right after.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<RollerDbContext>().Database.EnsureCreated();
    }
}
