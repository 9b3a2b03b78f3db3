/*
 * Adds a localized "Roller" group to the main menu. It shows the group only when the tenant's mode
 * setting equals "2", and the group holds up to three links, each added only if the user has the
 * matching permission.
 */
using Zalvotia.Ics.Roller.Localization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using System.Threading.Tasks;
using Volo.Abp.SettingManagement;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.Roller.WeixinWeb.Menus;

public class RollerMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == StandardMenus.Main)
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var settingManager = context.ServiceProvider.GetService<ISettingManager>();
        // With fallback enabled, a tenant with no value of its own gets one from higher setting
        // providers. The result is null when no provider has a value.
        var mode = await settingManager.GetOrNullForCurrentTenantAsync("Zalvotia.Ics.Roller.Mode", true);
        var l = context.GetLocalizer<RollerResource>();

        var groupItem = new ApplicationMenuItem(
           "Roller",
           l["Roller"],
           order: 1000
           );

        // Any other mode, including null, adds no links, so the group ends up empty.
        if (mode == "2")
        {
            if (await context.IsGrantedAsync("Roller.Home"))
            {
                groupItem.AddItem(new ApplicationMenuItem("Roller.Home", l["Menu:Home"], url: "/Weixin/Roller/Home/Single", order: 1000));
            }
            if (await context.IsGrantedAsync("Roller.RealTime"))
            {
                groupItem.AddItem(new ApplicationMenuItem("Roller.RealTime", l["Menu:RealTime"], url: "/Weixin/Roller/Home/RealTime/Single", order: 1000));
            }
            if (await context.IsGrantedAsync("Roller.AlarmRecord"))
            {
                groupItem.AddItem(new ApplicationMenuItem("Roller.AlarmRecord", l["Menu:AlarmRecord"], url: "/Weixin/Roller/AlarmRecord", order: 1000));
            }
        }

        // Skipping an empty group keeps a header with no entries out of the menu.
        if (groupItem.Items.Count > 0)
            context.Menu.AddItem(groupItem);
    }
}
