/*
 * Holds the menu item names for the Roller module as string constants, each built as Prefix plus a
 * suffix, for example Home is "Roller.Home". The contributor writes the home and alarm names as
 * literal strings that match these constants.
 */
namespace Zalvotia.Ics.Roller.Web.Menus
{
    public class RollerMenus
    {
        /// <summary>
        /// Changing Prefix renames every constant below but not the literal names in the
        /// contributor.
        /// </summary>
        public const string Prefix = "Roller";

        public const string Home = Prefix + ".Home";
        public const string RealTime = Prefix + ".RealTime";
        public const string RollerRecord = Prefix+ ".RollerRecord";
        public const string RollerRoad = Prefix + ".RollerRoad";
        public const string EngineeringVehicleModel = Prefix + ".EngineeringVehicleModel";
        public const string EngineeringVehicle = Prefix + ".EngineeringVehicle";
        public const string RollerWorkOrder = Prefix + ".RollerWorkOrder";
        public const string RollerWorkOrderVehicle = Prefix + ".RollerWorkOrderVehicle";
        public const string RollerReport = Prefix + ".RollerReport";
        public const string RollerWorkOrderDevice = Prefix + ".RollerWorkOrderDevice";

        public const string AlarmSetting = Prefix + ".AlarmSetting";
        public const string AlarmRecord = Prefix + ".AlarmRecord";
    }
}
