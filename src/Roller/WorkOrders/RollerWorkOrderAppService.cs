/*
 * Reads work orders for the pages: one by the current tenant's Id, one by its position in Code
 * order, and a work order's devices through the device service. Each lookup maps the entity
 * through ToDto, so a missing row comes back as null rather than an error. All reads go through
 * the injected RollerDbContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.MultiTenancy;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public class RollerWorkOrderAppService : IRollerWorkOrderAppService, ITransientDependency
{
    private readonly RollerDbContext _dbContext;
    private readonly ICurrentTenant _currentTenant;
    private readonly IRollerWorkOrderDeviceAppService _deviceService;

    public RollerWorkOrderAppService(
        RollerDbContext dbContext,
        ICurrentTenant currentTenant,
        IRollerWorkOrderDeviceAppService deviceService)
    {
        _dbContext = dbContext;
        _currentTenant = currentTenant;
        _deviceService = deviceService;
    }

    /// <summary>
    /// The work order whose Id is the current tenant's Id; null outside a tenant or when it has none.
    /// </summary>
    public async Task<RollerWorkOrderDto> GetTenantAsync()
    {
        var tenantId = _currentTenant.Id;
        return ToDto(await _dbContext.RollerWorkOrders.FirstOrDefaultAsync(w => w.Id == tenantId));
    }

    /// <summary>
    /// The index-th work order in the order of Code, 0 first; null past the last one.
    /// </summary>
    public async Task<RollerWorkOrderDto> GetByIndexAsync(int index)
    {
        // Ordering follows the database's string order on Code. With WO-1, WO-2 and WO-10, index 1
        // gives WO-10, not WO-2, and only the row at that position is fetched.
        return ToDto(await _dbContext.RollerWorkOrders.OrderBy(w => w.Code).Skip(index).FirstOrDefaultAsync());
    }

    public async Task<List<RollerWorkOrderDeviceDto>> GetDevicesByWorkOrderAsync(Guid workOrderId)
    {
        // Copies the items into a new List; a work order with no devices gives an empty list.
        return [.. (await _deviceService.GetAllListAsync(workOrderId)).Items];
    }

    /// <summary>
    /// A null entity maps to null, which is how both lookups report no match.
    /// </summary>
    private static RollerWorkOrderDto ToDto(RollerWorkOrder workOrder)
    {
        return workOrder == null ? null : new RollerWorkOrderDto
        {
            Id = workOrder.Id,
            Code = workOrder.Code,
            Name = workOrder.Name,
            ProjectName = workOrder.ProjectName,
            ConstructionUnit = workOrder.ConstructionUnit,
            ProjectLeader = workOrder.ProjectLeader,
            PlantStartTime = workOrder.PlantStartTime,
            PlantEndTime = workOrder.PlantEndTime,
            State = workOrder.State,
            Remark = workOrder.Remark
        };
    }
}
