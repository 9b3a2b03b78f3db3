/*
 * Renders the device real-time view component outside a page by mapping it at /widget through a
 * startup filter. It checks that only the given work order's devices appear, along with the work
 * order's id.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;
using Zalvotia.Ics.Roller.WeixinWeb.Components.RollerDeviceRealTimeWidget;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller.Tests;

public class WidgetTests
{
    [Fact]
    public async Task Widget_RendersTheWorkOrdersDevicesWithItsId()
    {
        using var factory = new RollerWebFactory();
        var workOrderId = Guid.NewGuid();
        factory.Seed(
            new RollerWorkOrderDevice { Id = Guid.NewGuid(), WorkOrderId = workOrderId, DeviceNo = "D-1" },
            new RollerWorkOrderDevice { Id = Guid.NewGuid(), WorkOrderId = Guid.NewGuid(), DeviceNo = "D-9" });
        // The derived factory also applies this factory's settings, so it reads the same database
        // file that Seed wrote to.
        var client = factory.WithWebHostBuilder(builder =>
            builder.ConfigureServices(services => services.AddSingleton<IStartupFilter, WidgetPlacement>())).CreateClient();

        var html = await client.GetStringAsync("/widget?id=" + workOrderId);

        Assert.Contains($"data-work-order-id=\"{workOrderId}\"", html);
        Assert.Contains("<td>D-1</td>", html);
        Assert.DoesNotContain("D-9", html);
    }

    /// <summary>
    /// Places the widget at /widget?id=, as a page does with Component.InvokeAsync.
    /// </summary>
    private class WidgetPlacement : IStartupFilter
    {
        /// <summary>
        /// The /widget branch is added before next(app), so it answers ahead of routing and Razor
        /// Pages.
        /// </summary>
        public Action<IApplicationBuilder> Configure(Action<IApplicationBuilder> next)
        {
            return app =>
            {
                // Arguments are matched to InvokeAsync by parameter name, so workOrderId must keep
                // that name. A missing or malformed id makes Guid.Parse throw.
                app.Map("/widget", widget => widget.Run(context => new ViewComponentResult
                {
                    ViewComponentType = typeof(RollerDeviceRealTimeWidgetViewComponent),
                    Arguments = new { workOrderId = Guid.Parse(context.Request.Query["id"]) }
                }.ExecuteResultAsync(new ActionContext(context, new RouteData(), new ActionDescriptor()))));
                next(app);
            };
        }
    }
}
