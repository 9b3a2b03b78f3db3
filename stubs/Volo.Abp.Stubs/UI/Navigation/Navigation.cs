// Stand-in for the navigation part of ABP (Volo.Abp.UI.Navigation), which is not served: menus built
// by running the registered menu contributors.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public static class StandardMenus
{
    public const string Main = "Main";
}

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

/// <summary>
/// A named menu: the root item that holds the menu's items.
/// </summary>
public class ApplicationMenu : ApplicationMenuItem
{
    public ApplicationMenu(string name)
        : base(name, name)
    {
    }
}

public class ApplicationMenuItem
{
    public string Name { get; }

    public string DisplayName { get; }

    public string Url { get; }

    public string Icon { get; }

    public int Order { get; }

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, int order = 1000)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
        Icon = icon;
        Order = order;
    }

    public ApplicationMenuItem AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }

    public IServiceProvider ServiceProvider { get; }

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }

    public IStringLocalizer GetLocalizer<T>()
    {
        return ServiceProvider.GetRequiredService<IStringLocalizer<T>>();
    }

    /// <summary>
    /// True when the signed-in user holds the permission as a "permission" claim.
    /// </summary>
    public Task<bool> IsGrantedAsync(string name)
    {
        var user = ServiceProvider.GetRequiredService<IHttpContextAccessor>().HttpContext?.User;
        // This stub reads a "permission" claim from the request's user, whereas ABP's
        // IsGrantedAsync asks its permission checker.
        return Task.FromResult(user != null && user.HasClaim("permission", name));
    }
}

public interface IMenuManager
{
    Task<ApplicationMenu> GetAsync(string name);
}

public class MenuManager : IMenuManager, ITransientDependency
{
    private readonly IServiceProvider _serviceProvider;
    private readonly AbpNavigationOptions _options;

    public MenuManager(IServiceProvider serviceProvider, IOptions<AbpNavigationOptions> options)
    {
        _serviceProvider = serviceProvider;
        _options = options.Value;
    }

    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var menu = new ApplicationMenu(name);
        var context = new MenuConfigurationContext(menu, _serviceProvider);
        foreach (var contributor in _options.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        // Items keep the order in which contributors added them, whereas ABP's MenuManager also
        // sorts menu items by Order.
        return menu;
    }
}
