/*
 * Loads one roller work order and its devices for display on a GET request. The bound Id selects
 * the order, and the device list is then fetched using the Id of the order that came back, so the
 * two service calls must run in that order.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Localization;
using Zalvotia.Ics.Roller.WorkOrders;
using Zalvotia.Ics.Roller.WorkOrders.Dtos;
using Zalvotia.Ics.Roller.Permissions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Volo.Abp.Application.Dtos;
using Volo.Abp;

namespace Zalvotia.Ics.Roller.Web.Pages.Weixin.Roller.Home;

public class IndexModel : RollerPageModel
{
    /// <summary>
    /// SupportsGet lets a GET request fill Id from the query string or route.
    /// </summary>
    [BindProperty(SupportsGet = true)]
    public int? Id { get; set; }

    public RollerWorkOrderDto ViewModel { get; set; } = new();

    public List<RollerWorkOrderDeviceDto> WorkOrderDevices { get; set; } = new();

    private readonly RollerWorkOrderAppService _appService;
    private readonly IStringLocalizer<RollerResource> _l;


    public IndexModel(RollerWorkOrderAppService appService, IStringLocalizer<RollerResource> l)
    {
        _appService = appService;
        _l = l;
    }

    public async Task OnGetAsync()
    {
        // A missing Id is sent as 0.
        ViewModel = await _appService.GetByIndexAsync(Id ?? 0);
        // Uses the loaded order's Id, not the bound Id, so this call depends on the one above.
        WorkOrderDevices = await _appService.GetDevicesByWorkOrderAsync(ViewModel.Id);
    }
}
