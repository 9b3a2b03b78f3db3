// Stand-in for the ABP modules that are not served (MVC UI, theme, account, navigation, settings,
// multi-tenancy): registers ASP.NET Core's Razor Pages, localization and cookie sign-in for them.
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.Stubs;

public class AbpStubsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddHttpContextAccessor();
        context.Services.AddLocalization();
        context.Services.AddRazorPages();
        context.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme).AddCookie();
    }
}
