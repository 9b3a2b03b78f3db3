using System;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

public class RollerWorkOrderDeviceDto
{
    public Guid Id { get; set; }

    public string DeviceNo { get; set; }

    public string Name { get; set; }

    public string Department { get; set; }

    public string Supplier { get; set; }

    public string ModelCode { get; set; }

    public string Driver { get; set; }

    public string PhoneNumber { get; set; }

    public string Remark { get; set; }

    /// <summary>
    /// The device's newest record, or null when it has sent none.
    /// </summary>
    public RollerRecordDto LastRecord { get; set; }
}
