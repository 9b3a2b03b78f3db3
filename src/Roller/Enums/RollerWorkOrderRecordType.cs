/*
 * Two record kinds, Static and Vibration, stored as 0 and 1 by default.
 */
namespace Zalvotia.Ics.Roller.Enums;

public enum RollerWorkOrderRecordType
{
    Static,
    Vibration
}
