// Stand-in for ABP's multi-tenancy (Volo.Abp.MultiTenancy), which is not served: the tenant is the
// signed-in user's "tenantid" claim.
using System;
using Microsoft.AspNetCore.Http;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.MultiTenancy;

public interface ICurrentTenant
{
    Guid? Id { get; }
}

public class CurrentTenant : ICurrentTenant, ITransientDependency
{
    private readonly IHttpContextAccessor _httpContextAccessor;

    public CurrentTenant(IHttpContextAccessor httpContextAccessor)
    {
        _httpContextAccessor = httpContextAccessor;
    }

    public Guid? Id => Guid.TryParse(_httpContextAccessor.HttpContext?.User.FindFirst("tenantid")?.Value, out var id) ? id : null;
}
