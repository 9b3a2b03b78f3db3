/*
 * Top module of the web app. Through RollerWeixinWebModule it also loads RollerModule, then adds
 * Razor Pages with localized display names and its own menu contributor.
 */
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Roller.Localization;
using Zalvotia.Ics.Roller.Web.Menus;
using Zalvotia.Ics.Roller.WeixinWeb;

namespace Zalvotia.Ics.Roller.Web;

[DependsOn(typeof(RollerWeixinWebModule))]
public class RollerWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // The [Display] names of the pages' models are keys of RollerResource.
        context.Services.AddRazorPages().AddDataAnnotationsLocalization(options =>
            options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(RollerResource)));
        // ABP configures dependencies first, so this contributor is added after the Weixin one and
        // MenuManager runs it second.
        Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new RollerMenuContributor()));
    }
}
