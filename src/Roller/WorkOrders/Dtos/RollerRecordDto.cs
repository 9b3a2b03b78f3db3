/*
 * Holds only a record's server time, which is all GetAllListAsync fills for a device's newest
 * record.
 */
using System;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

public class RollerRecordDto
{
    public DateTime ServerTime { get; set; }
}
