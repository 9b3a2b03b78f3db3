/*
 * Work order states, stored as 0 to 2; the Weixin home page shows WORKING as 施工中.
 */
namespace Zalvotia.Ics.Roller.WorkOrders;

public enum RollerWorkOrderVehicleState
{
    WAIT,
    WORKING,
    END
}
