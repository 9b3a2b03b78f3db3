/*
 * Adds the Weixin pages' menu contributor on top of RollerModule; it is registered, and so runs,
 * before the web module's.
 */
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Roller.WeixinWeb.Menus;

namespace Zalvotia.Ics.Roller.WeixinWeb;

[DependsOn(typeof(RollerModule))]
public class RollerWeixinWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new RollerMenuContributor()));
    }
}
