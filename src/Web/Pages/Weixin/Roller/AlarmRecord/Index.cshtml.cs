/*
 * Backs the alarm record page. On a GET request it loads the current tenant's work order and that
 * work order's devices, turns the devices into a dropdown list, and sets a default filter covering
 * the last month up to today. FilterModel holds the search criteria the page's form binds to, and
 * each field gets a localized label key through Display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Roller.Enums;
using Zalvotia.Ics.Roller.WorkOrders;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc.Rendering;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.Roller.Web.Pages.Weixin.Roller.AlarmRecord
{

    [Authorize]
    public class IndexModel : RollerPageModel
    {
        private readonly IRollerWorkOrderAppService _workOrderService;
        private readonly IRollerWorkOrderDeviceAppService _deviceService;
        /// <summary>
        /// Built fresh on every GET by OnGetAsync, so it starts with defaults instead of values
        /// left from an earlier request.
        /// </summary>
        public FilterModel Filter { get; set; }
        public List<SelectListItem> DeviceList { get; set; }

        public IndexModel(
            IRollerWorkOrderAppService workOrderService,
            IRollerWorkOrderDeviceAppService deviceService)
        {
            _workOrderService = workOrderService;
            _deviceService = deviceService;
        }

        public virtual async Task OnGetAsync()
        {
            // The work order id from this call selects which devices are listed, so this must run
            // before the device query.
            var workOrder = await _workOrderService.GetTenantAsync();
            var devicesResult = await _deviceService.GetAllListAsync(workOrder.Id);
            // Each device becomes one option, with its Name as the visible text and its Id, as a
            // string, as the submitted value.
            DeviceList = [.. devicesResult.Items.Select(item => new SelectListItem(item.Name, item.Id.ToString()))];
            Filter = new FilterModel();
            // DateTime.AddMonths moves to the same day of the previous month. When that month is
            // shorter, it clamps to that month's last day, so the start always falls on a valid
            // date.
            Filter.StartAlarmTime = DateTime.Today.AddMonths(-1);
            Filter.EndAlarmTime = DateTime.Today;
            await Task.CompletedTask;
        }

        /// <summary>
        /// StartAlarmTime and EndAlarmTime share one label key. The nullable members stay null
        /// until set, while WorkOrderId, LayerIndex and K are value types and can never be null.
        /// </summary>
        public class FilterModel
        {
            [Display(Name = "AlarmRecordWorkOrderId")]
            public Guid WorkOrderId { get; set; }

            [Display(Name = "AlarmRecordAlarmTime")]
            public DateTime? StartAlarmTime { get; set; }

            [Display(Name = "AlarmRecordAlarmTime")]
            public DateTime? EndAlarmTime { get; set; }

            [Display(Name = "AlarmRecordLayerIndex")]
            public RollerLayerIndex LayerIndex { get; set; }

            [Display(Name = "AlarmRecordDirection")]
            public RollerDirection? Direction { get; set; }

            [Display(Name = "AlarmRecordRecordType")]
            public RollerWorkOrderRecordType? RecordType { get; set; }

            [Display(Name = "AlarmRecordAlarmType")]
            public RollerWorkOrderAlarmType? AlarmType { get; set; }

            [Display(Name = "AlarmRecordDeviceId")]
            public Guid? DeviceId { get; set; }

            [Display(Name = "AlarmRecordK")]
            public double K { get; set; }
        }
    }
}
