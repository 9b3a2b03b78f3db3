/*
 * Defines a widget that shows live device data for one work order. The widget attribute registers
 * the SignalR browser client and the widget's own script so they load with it. InvokeAsync fetches
 * all devices of the given work order and passes them, with the work order id, to the widget's
 * Default view.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Roller.WeixinWeb.Components.RollerDeviceRealTimeWidget;

[Widget(
    ScriptFiles =
    [
        "/libs/signalr/browser/signalr.js","/Components/RollerDeviceRealTimeWidget/index.js"
    ]
)]
public class RollerDeviceRealTimeWidgetViewComponent : AbpViewComponent
{
    private readonly IRollerWorkOrderDeviceAppService _workOrderDeviceService;

    public RollerDeviceRealTimeWidgetViewComponent(IRollerWorkOrderDeviceAppService workOrderDeviceService)
    {
        _workOrderDeviceService = workOrderDeviceService;
    }

    public async Task<IViewComponentResult> InvokeAsync(Guid workOrderId)
    {
        var devicesResult = await _workOrderDeviceService.GetAllListAsync(workOrderId);
        var viewModel = new RollerDeviceRealTimeWidgetViewModel
        {
            WorkOrderId = workOrderId,
            WorkOrderDevices = [.. devicesResult.Items]
        };
        // Passing an explicit view path means the view is not looked up by the component's default
        // location.
        return View("~/Components/RollerDeviceRealTimeWidget/Default.cshtml", viewModel);
    }
}
