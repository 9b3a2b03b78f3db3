/*
 * Builds a work order's device list in one database query: the work order's devices in DeviceNo
 * order, each with the latest ServerTime among its records. The mapping to DTOs then runs in
 * memory. A device's LastRecord carries only that time, and it is null when the device has no
 * records.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;

namespace Zalvotia.Ics.Roller.WorkOrders;

public class RollerWorkOrderDeviceAppService : IRollerWorkOrderDeviceAppService, ITransientDependency
{
    private readonly RollerDbContext _dbContext;

    public RollerWorkOrderDeviceAppService(RollerDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// The work order's devices by DeviceNo, each with its newest record by ServerTime.
    /// </summary>
    public async Task<ListResultDto<RollerWorkOrderDeviceDto>> GetAllListAsync(Guid workOrderId)
    {
        // The newest time comes from a correlated subquery per device. Casting to DateTime? makes
        // Max over no rows give null instead of failing. For records 3600 s and 1 s old, it gives
        // the one 1 s old.
        var devices = await _dbContext.RollerWorkOrderDevices
            .Where(d => d.WorkOrderId == workOrderId)
            .OrderBy(d => d.DeviceNo)
            .Select(d => new
            {
                Device = d,
                LastServerTime = _dbContext.RollerRecords.Where(r => r.DeviceId == d.Id).Max(r => (DateTime?)r.ServerTime)
            })
            .ToListAsync();

        return new ListResultDto<RollerWorkOrderDeviceDto>(devices.Select(x => new RollerWorkOrderDeviceDto
        {
            Id = x.Device.Id,
            DeviceNo = x.Device.DeviceNo,
            Name = x.Device.Name,
            Department = x.Device.Department,
            Supplier = x.Device.Supplier,
            ModelCode = x.Device.ModelCode,
            Driver = x.Device.Driver,
            PhoneNumber = x.Device.PhoneNumber,
            Remark = x.Device.Remark,
            LastRecord = x.LastServerTime == null ? null : new RollerRecordDto { ServerTime = x.LastServerTime.Value }
        }).ToList());
    }
}
