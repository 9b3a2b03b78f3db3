using System;

namespace Zalvotia.Ics.Roller.WorkOrders;

/// <summary>
/// A work order; its Id is the Id of the tenant it belongs to.
/// </summary>
public class RollerWorkOrder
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
