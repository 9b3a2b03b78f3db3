/*
 * Entity Framework Core context for work orders, their devices and the devices' records. The app
 * services query it, and the tests' Seed writes to it with AddRange.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.Roller.WorkOrders;

namespace Zalvotia.Ics.Roller;

public class RollerDbContext : DbContext
{
    public DbSet<RollerWorkOrder> RollerWorkOrders { get; set; }

    public DbSet<RollerWorkOrderDevice> RollerWorkOrderDevices { get; set; }

    public DbSet<RollerRecord> RollerRecords { get; set; }

    public RollerDbContext(DbContextOptions<RollerDbContext> options)
        : base(options)
    {
    }
}
