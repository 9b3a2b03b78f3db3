// Stand-in for ABP's account module, which is not served: a user is a name under Users:<name> in
// configuration, with its TenantId and Permissions list.
using System.Collections.Generic;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Configuration;

namespace Volo.Abp.Account.Web.Pages.Account;

public class LoginModel : PageModel
{
    private readonly IConfiguration _configuration;

    [BindProperty(SupportsGet = true)]
    public string ReturnUrl { get; set; }

    [BindProperty]
    public string UserName { get; set; }

    public LoginModel(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public async Task<IActionResult> OnPostAsync()
    {
        // Signs in by user name alone, with no password, whereas ABP's account module checks the
        // password through its identity system.
        var user = _configuration.GetSection("Users:" + UserName);
        if (string.IsNullOrEmpty(UserName) || !user.Exists())
        {
            ModelState.AddModelError(string.Empty, "Unknown user name.");
            return Page();
        }

        var claims = new List<Claim> { new(ClaimTypes.Name, UserName) };
        if (user["TenantId"] != null)
        {
            claims.Add(new Claim("tenantid", user["TenantId"]));
        }
        foreach (var permission in user.GetSection("Permissions").GetChildren())
        {
            claims.Add(new Claim("permission", permission.Value));
        }
        var identity = new ClaimsIdentity(claims, CookieAuthenticationDefaults.AuthenticationScheme);
        await HttpContext.SignInAsync(new ClaimsPrincipal(identity));
        return LocalRedirect(Url.IsLocalUrl(ReturnUrl) ? ReturnUrl : "~/");
    }
}
