/*
 * Builds the roller module's permission names as constants, each formed as the group name, a dot
 * and a suffix.
 */
namespace Zalvotia.Ics.Roller.Permissions;

/// <summary>
/// Permission names that the menus check.
/// </summary>
public static class RollerPermissions
{
    public const string GroupName = "Roller";

    /// <summary>
    /// For example, Home is "Roller.Home", so changing GroupName renames all four permissions.
    /// </summary>
    public const string Home = GroupName + ".Home";
    public const string RealTime = GroupName + ".RealTime";
    public const string AlarmSetting = GroupName + ".AlarmSetting";
    public const string AlarmRecord = GroupName + ".AlarmRecord";
}
