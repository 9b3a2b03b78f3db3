/*
 * Lists a work order's devices inside ABP's ListResultDto; RollerWorkOrderAppService calls it to
 * build its device lists.
 */
using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public interface IRollerWorkOrderDeviceAppService
{
    Task<ListResultDto<RollerWorkOrderDeviceDto>> GetAllListAsync(Guid workOrderId);
}
