/*
 * Flat copy of a work order, filled field by field by ToDto in RollerWorkOrderAppService. The
 * plant times may be null, and State defaults to WAIT, the enum's first value.
 */
using System;

namespace Zalvotia.Ics.Roller.WorkOrders.Dtos;

public class RollerWorkOrderDto
{
    public Guid Id { get; set; }

    public string Code { get; set; }

    public string Name { get; set; }

    public string ProjectName { get; set; }

    public string ConstructionUnit { get; set; }

    public string ProjectLeader { get; set; }

    public DateTime? PlantStartTime { get; set; }

    public DateTime? PlantEndTime { get; set; }

    public RollerWorkOrderVehicleState State { get; set; }

    public string Remark { get; set; }
}
