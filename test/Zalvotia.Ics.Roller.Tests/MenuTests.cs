/*
 * Checks the two menus on a signed-in page: the web menu's tenant home and alarm links, and the
 * Weixin group. It also checks how setter's permissions and mode 1 change them.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.Roller.Tests;

public class MenuTests
{
    [Fact]
    public async Task WebMenu_ShowsTenantHomeAndAlarmEntries()
    {
        using var factory = new RollerWebFactory();
        // The login page is fetched after sign-in only as a page whose HTML is expected to hold
        // both menus.
        var html = await RollerWebFactory.GetPageAsync(await factory.SignInAsync("admin"), "/Account/Login");

        // The home link is relative and carries the admin's TenantId from configuration.
        Assert.Contains($"href=\"Roller/Home/TabMain?workOrderId={factory.AdminTenantId}\"", html);
        Assert.Contains("href=\"/Roller/Alarms/AlarmSetting\"", html);
        Assert.Contains("href=\"/Roller/Alarms/AlarmRecord\"", html);
    }

    [Fact]
    public async Task WeixinMenu_GroupsPermittedEntries()
    {
        using var factory = new RollerWebFactory();
        var html = await RollerWebFactory.GetPageAsync(await factory.SignInAsync("admin"), "/Account/Login");

        Assert.Matches("<span>压实</span>\\s*<ul>\\s*<li>\\s*<a href=\"/Weixin/Roller/Home/Single\"><i></i>首页</a>"
            + "[\\s\\S]*/Weixin/Roller/Home/RealTime/Single[\\s\\S]*/Weixin/Roller/AlarmRecord[\\s\\S]*</ul>", html);
    }

    [Fact]
    public async Task Menus_FollowModeAndPermissions()
    {
        using (var factory = new RollerWebFactory())
        {
            var html = await RollerWebFactory.GetPageAsync(await factory.SignInAsync("setter"), "/Account/Login");
            // setter has no TenantId, and the link then carries Guid.Empty.
            Assert.Contains($"href=\"Roller/Home/TabMain?workOrderId={Guid.Empty}\"", html);
            Assert.Contains("/Roller/Alarms/AlarmSetting", html);
            // setter holds only Roller.AlarmSetting, so the alarm record link and the Weixin group
            // must be absent.
            Assert.DoesNotContain("/Roller/Alarms/AlarmRecord", html);
            Assert.DoesNotContain("<span>压实</span>", html);
        }

        // Mode 1, unlike the factory's default of 2, is expected to drop the home tab and the
        // Weixin group but keep alarm records.
        using (var factory = new RollerWebFactory(mode: "1"))
        {
            var html = await RollerWebFactory.GetPageAsync(await factory.SignInAsync("admin"), "/Account/Login");
            Assert.DoesNotContain("TabMain", html);
            Assert.DoesNotContain("<span>压实</span>", html);
            Assert.Contains("/Roller/Alarms/AlarmRecord", html);
        }
    }
}
