/*
 * Settings categories: job, condition, and applicator.
 */
namespace Apply.Core.Enumerations
{
    public enum SettingsOptions
    {
        Job,
        Condition,
        Applicator
    }
}
