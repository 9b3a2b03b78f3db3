/*
 * Adds items to the application's main menu for the current user and tenant. ConfigureMenuAsync is
 * called once per menu being built and passes only the main menu on to ConfigureMainMenu; every
 * other menu is left untouched. A home link is added only when the tenant's mode setting is "2".
 * Each of the two alarm pages is added separately, depending on its own permission check.
 */
using System.Threading.Tasks;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.Roller.Localization;
using System;
using Volo.Abp.MultiTenancy;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.SettingManagement;

namespace Zalvotia.Ics.Roller.Web.Menus
{
    public class RollerMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            if (context.Menu.Name == StandardMenus.Main)
            {
                await ConfigureMainMenu(context);
            }
        }

        private async Task ConfigureMainMenu(MenuConfigurationContext context)
        {
            var settingsManager = context.ServiceProvider.GetService<ISettingManager>();
            // The value is read for the current tenant and is null when no value is stored;
            // anything other than "2" skips the home item.
            string value = await settingsManager.GetOrNullForCurrentTenantAsync("Zalvotia.Ics.Roller.Mode");


            var l = context.GetLocalizer<RollerResource>();

            if (value == "2")
            {
                var currentTenant = context.ServiceProvider.GetService<ICurrentTenant>();
                // A host context without a tenant has no Id, so Guid.Empty is used to keep the
                // concatenated URL well formed.
                Guid currentTenantId = currentTenant.Id ?? Guid.Empty;
                // The tenant id is passed as the workOrderId query value, and order 200 sets where
                // this item sorts among the main menu's items.
                context.Menu.AddItem(
                   new ApplicationMenuItem(
                       "Roller.Home",
                       l["Menu:Roller"],
                       "Roller/Home/TabMain?workOrderId="+ currentTenantId,
                       icon: "fa fa-globe",
                       order: 200
                   )
               );
            }

            //setting
            // Each alarm entry is checked on its own, so a user may see either, both or neither.
            if (await context.IsGrantedAsync("Roller.AlarmSetting"))
            {
                context.Menu.AddItem(
                   new ApplicationMenuItem(
                       "Roller.AlarmSetting",
                       l["Menu:AlarmSetting"],
                       "/Roller/Alarms/AlarmSetting"
                   )
               );
            }
            //record
            if (await context.IsGrantedAsync("Roller.AlarmRecord"))
            {
                context.Menu.AddItem(
                   new ApplicationMenuItem(
                       "Roller.AlarmRecord",
                       l["Menu:AlarmRecord"],
                       "/Roller/Alarms/AlarmRecord"
                   )
               );
            }
        }
    }
}
