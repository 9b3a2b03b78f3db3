namespace Zalvotia.Ics.Roller.WeixinWeb.Menus
{
    /// <summary>
    /// Menu names for the roller module, all kept as const strings so they can be used in
    /// attributes and switch cases. Every item name is Prefix plus a dot plus the item, e.g.
    /// "Roller" + "." + "Home" gives "Roller.Home"; a new entry should follow that pattern and stay
    /// unique, since two menu items sharing a name cannot be told apart by name. Renaming a value
    /// changes the identifier any code matching on the old string would look for.
    /// </summary>
    public class RollerMenus
    {
        /// <summary>
        /// 压实菜单参数
        /// </summary>
        public const string Prefix = "Roller";
        /// <summary>
        /// 首页菜单参数
        /// </summary>
        public const string Home = "Roller.Home";
        /// <summary>
        /// 实时监控菜单参数
        /// </summary>
        public const string RealTime = "Roller.RealTime";
        /// <summary>
        /// 压实记录菜单参数
        /// </summary>
        public const string RollerRecord = "Roller.RollerRecord";
        /// <summary>
        /// 压实路径菜单参数
        /// </summary>
        public const string RollerRoad = "Roller.RollerRoad";
        /// <summary>
        /// 工程车型号菜单参数
        /// </summary>
        public const string EngineeringVehicleModel = "Roller.EngineeringVehicleModel";
        /// <summary>
        /// 工程车菜单参数
        /// </summary>
        public const string EngineeringVehicle = "Roller.EngineeringVehicle";
        /// <summary>
        /// 工单菜单参数
        /// </summary>
        public const string RollerWorkOrder = "Roller.RollerWorkOrder";
        /// <summary>
        /// 工单车辆菜单参数
        /// </summary>
        public const string RollerWorkOrderVehicle = "Roller.RollerWorkOrderVehicle";
        /// <summary>
        /// 压实报告菜单参数
        /// </summary>
        public const string RollerReport = "Roller.RollerReport";
        /// <summary>
        /// 工单设备菜单参数
        /// </summary>
        public const string RollerWorkOrderDevice = "Roller.RollerWorkOrderDevice";
        /// <summary>
        /// 预警设置菜单参数
        /// </summary>
        public const string AlarmSetting = "Roller.AlarmSetting";
        /// <summary>
        /// 预警记录菜单参数
        /// </summary>
        public const string AlarmRecord = "Roller.AlarmRecord";
        /// <summary>
        /// 报表统计菜单参数
        /// </summary>
        public const string Report = "Roller.Report";
        /// <summary>
        /// 工单K100报告菜单参数
        /// </summary>
        public const string RollerWorkOrderK100Report = "Roller.RollerWorkOrderK100Report";
        /// <summary>
        /// 工单压实路径菜单参数
        /// </summary>
        public const string RollerWorkOrderRoad = "Roller.RollerWorkOrderRoad";

    }
}
