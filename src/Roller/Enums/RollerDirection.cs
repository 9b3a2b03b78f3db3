/*
 * Two directions, Forward and Backward, stored as 0 and 1 by enum default.
 */
namespace Zalvotia.Ics.Roller.Enums;

public enum RollerDirection
{
    Forward,
    Backward
}
