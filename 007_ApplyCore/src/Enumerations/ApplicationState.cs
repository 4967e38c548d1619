/*
 * Lifecycle phases of the app: starting, resuming, or going to sleep.
 */
namespace Apply.Core.Enumerations
{
    public enum ApplicationState
    {
        Start,
        Resume,
        Sleep
    }
}
