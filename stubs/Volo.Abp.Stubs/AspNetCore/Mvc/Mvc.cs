// Stand-in for the base classes of ABP's MVC UI (Volo.Abp.AspNetCore.Mvc), which is not served.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// Marks a view component as a widget and lists the client scripts it needs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Layout
{
    public interface IPageLayout
    {
        ContentLayout Content { get; }
    }

    public class PageLayout : IPageLayout, IScopedDependency
    {
        public ContentLayout Content { get; } = new();
    }

    public class ContentLayout
    {
        public string Title { get; set; }

        public List<string> BreadCrumb { get; } = new();

        /// <summary>
        /// Name of the menu item the layout marks active.
        /// </summary>
        public string MenuItemName { get; set; }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Theming
{
    public interface IThemeManager
    {
        string Layout { get; }
    }

    public class ThemeManager : IThemeManager, ISingletonDependency
    {
        public string Layout => "~/Themes/Basic/Layout.cshtml";
    }
}
