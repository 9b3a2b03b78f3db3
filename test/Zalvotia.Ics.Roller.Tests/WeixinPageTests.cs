/*
 * Drives the Weixin pages over HTTP. It covers the home page's pick of a work order by index and
 * its device online flags, plus the alarm record page's sign-in redirect and its filters for the
 * admin's tenant.
 */
using System;
using System.Threading.Tasks;
using Xunit;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Tests;

public class WeixinPageTests
{
    /// <summary>
    /// Each device's Name is 压路机 followed by its number, which the alarm record options show.
    /// </summary>
    private static RollerWorkOrderDevice Device(Guid workOrderId, string deviceNo)
    {
        return new RollerWorkOrderDevice { Id = Guid.NewGuid(), WorkOrderId = workOrderId, DeviceNo = deviceNo, Name = "压路机" + deviceNo };
    }

    private static RollerRecord Record(RollerWorkOrderDevice device, int secondsAgo)
    {
        // ServerTime is set from the local clock, so the ages still hold at request time.
        return new RollerRecord { Id = Guid.NewGuid(), DeviceId = device.Id, ServerTime = DateTime.Now.AddSeconds(-secondsAgo) };
    }

    [Fact]
    public async Task Home_ShowsWorkOrderByIndexInCodeOrder()
    {
        using var factory = new RollerWebFactory();
        // The rows are seeded out of Code order, so the page must sort: index 0 is WO-1, though it
        // is added second.
        factory.Seed(
            new RollerWorkOrder { Id = Guid.NewGuid(), Code = "WO-2", Name = "二号路段" },
            new RollerWorkOrder
            {
                Id = Guid.NewGuid(), Code = "WO-1", Name = "一号路段", ProjectLeader = "张三",
                PlantStartTime = new DateTime(2026, 3, 5, 8, 30, 0), State = RollerWorkOrderVehicleState.WORKING
            });
        // There is no sign-in, because the home page is expected to work anonymously.
        var client = factory.CreateClient();

        var first = await RollerWebFactory.GetPageAsync(client, "/Weixin/Roller/Home");
        Assert.Contains("WO-1", first);
        Assert.Contains("张三", first);
        // PlantStartTime is expected as yyyy-MM-dd, and WORKING as 施工中.
        Assert.Contains("2026-03-05", first);
        Assert.Contains("施工中", first);
        // id=1 picks the second work order by Code.
        Assert.Contains("WO-2", await RollerWebFactory.GetPageAsync(client, "/Weixin/Roller/Home?id=1"));
    }

    [Fact]
    public async Task Home_DeviceIsOnlineWhenItsNewestRecordIsUnderTenSecondsOld()
    {
        using var factory = new RollerWebFactory();
        var workOrder = new RollerWorkOrder { Id = Guid.NewGuid(), Code = "WO-1" };
        var fresh = Device(workOrder.Id, "D-1");
        var stale = Device(workOrder.Id, "D-2");
        var silent = Device(workOrder.Id, "D-3");
        // Newest records: D-1 is 1 s old and online; D-2 is 11 s old, past the ten-second limit,
        // and offline; D-3 has none, so its LastRecord is null and it is offline.
        factory.Seed(workOrder, fresh, stale, silent, Record(fresh, 3600), Record(fresh, 1), Record(stale, 11));

        var html = await RollerWebFactory.GetPageAsync(factory.CreateClient(), "/Weixin/Roller/Home");

        // Each status cell is matched right after its device number cell.
        Assert.Matches("D-1\\s*</td>[^<]*<td[^>]*>\\s*<span style=\"color:green;\"> 在线", html);
        Assert.Matches("D-2\\s*</td>[^<]*<td[^>]*>\\s*<span style=\"color:red;\"> 离线", html);
        Assert.Matches("D-3\\s*</td>[^<]*<td[^>]*>\\s*<span style=\"color:red;\"> 离线", html);
    }

    [Fact]
    public async Task AlarmRecord_SendsAnonymousUserToSignIn()
    {
        using var factory = new RollerWebFactory();
        // Redirects are off, so the 302's Location can be read.
        var client = factory.CreateClient(new() { AllowAutoRedirect = false });

        var response = await client.GetAsync("/Weixin/Roller/AlarmRecord");

        Assert.Equal("/Account/Login?ReturnUrl=%2FWeixin%2FRoller%2FAlarmRecord", response.Headers.Location?.PathAndQuery);
    }

    [Fact]
    public async Task AlarmRecord_ShowsTenantDevicesAndLastMonth()
    {
        using var factory = new RollerWebFactory();
        // Its Id is the admin's TenantId, so GetTenantAsync finds it after sign-in.
        var workOrder = new RollerWorkOrder { Id = factory.AdminTenantId, Code = "WO-1" };
        var first = Device(workOrder.Id, "D-1");
        var second = Device(workOrder.Id, "D-2");
        // D-9 belongs to another work order and must not be offered.
        factory.Seed(workOrder, first, second, Device(Guid.NewGuid(), "D-9"));

        var html = await RollerWebFactory.GetPageAsync(await factory.SignInAsync("admin"), "/Weixin/Roller/AlarmRecord");

        Assert.Contains($"<option value=\"{first.Id}\">压路机D-1</option>", html);
        Assert.Contains($"<option value=\"{second.Id}\">压路机D-2</option>", html);
        Assert.DoesNotContain("D-9", html);
        // The date range is expected to default to one month back through today.
        Assert.Contains($"name=\"Filter.StartAlarmTime\" value=\"{DateTime.Today.AddMonths(-1):yyyy-MM-dd}\"", html);
        Assert.Contains($"name=\"Filter.EndAlarmTime\" value=\"{DateTime.Today:yyyy-MM-dd}\"", html);
        // The label text 设备 comes from the localized display name.
        Assert.Contains("<label for=\"Filter_DeviceId\">设备</label>", html);
    }
}
