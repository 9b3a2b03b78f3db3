/*
 * Declares only the tenant lookup; the index and device lookups exist on RollerWorkOrderAppService
 * alone.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public interface IRollerWorkOrderAppService
{
    Task<RollerWorkOrderDto> GetTenantAsync();
}
