/*
 * Entity for a machine on a work order. WorkOrderId links it to its work order by value alone,
 * without a navigation property, and records point to it through their DeviceId.
 */
using System;

namespace Zalvotia.Ics.Roller.WorkOrders;

public class RollerWorkOrderDevice
{
    public Guid Id { get; set; }

    public Guid WorkOrderId { get; set; }

    public string DeviceNo { get; set; }

    public string Name { get; set; }

    public string Department { get; set; }

    public string Supplier { get; set; }

    public string ModelCode { get; set; }

    public string Driver { get; set; }

    public string PhoneNumber { get; set; }

    public string Remark { get; set; }
}
