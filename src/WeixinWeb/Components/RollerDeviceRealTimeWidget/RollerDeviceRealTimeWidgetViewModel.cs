/*
 * Carries the work order id and its devices from the real-time widget component to its view.
 */
using System;
using System.Collections.Generic;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WeixinWeb.Components.RollerDeviceRealTimeWidget;

public class RollerDeviceRealTimeWidgetViewModel
{
    public string Style { get; set; }

    public Guid WorkOrderId { get; set; }

    public List<RollerWorkOrderDeviceDto> WorkOrderDevices { get; set; }
}
