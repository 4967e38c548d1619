/*
 * Exposes an integer Android dialog theme identifier to shared code.
 */
namespace Apply.Base.DependencyServices
{
    public interface IResourceService
    {
        int AndroidDialogThemeId { get; }
    }
}
