/*
 * Three layer indexes, Layer1 to Layer3, stored as 0 to 2 by enum default.
 */
namespace Zalvotia.Ics.Roller.Enums;

public enum RollerLayerIndex
{
    Layer1,
    Layer2,
    Layer3
}
