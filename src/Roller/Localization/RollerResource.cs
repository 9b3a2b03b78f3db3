namespace Zalvotia.Ics.Roller.Localization;

/// <summary>
/// Marks the roller module's texts, kept in RollerResource.resx beside this file.
/// </summary>
public class RollerResource
{
}
