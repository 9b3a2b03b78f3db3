/*
 * Three alarm kinds, speed, vibration and temperature, stored as 0 to 2.
 */
namespace Zalvotia.Ics.Roller.Enums;

public enum RollerWorkOrderAlarmType
{
    Speed,
    Vibration,
    Temperature
}
