using System;

namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// A record sent by a device; ServerTime is the server's local time when it arrived.
/// </summary>
public class RollerRecord
{
    public Guid Id { get; set; }

    public Guid DeviceId { get; set; }

    public DateTime ServerTime { get; set; }
}
