using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.Roller.Web.Pages;

/// <summary>
/// Base of the roller module's pages.
/// </summary>
public abstract class RollerPageModel : AbpPageModel
{
}
