// Stand-in for ABP's setting management (Volo.Abp.SettingManagement), which is not served: values come
// from configuration under Settings:<name>.
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.SettingManagement;

public interface ISettingManager
{
    Task<string> GetOrNullForCurrentTenantAsync(string name, bool fallback = true);
}

public class SettingManager : ISettingManager, ITransientDependency
{
    private readonly IConfiguration _configuration;

    public SettingManager(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    /// <summary>
    /// Configuration holds host-level values only, so a value is found only when fallback is allowed.
    /// </summary>
    public Task<string> GetOrNullForCurrentTenantAsync(string name, bool fallback = true)
    {
        return Task.FromResult(fallback ? _configuration["Settings:" + name] : null);
    }
}
