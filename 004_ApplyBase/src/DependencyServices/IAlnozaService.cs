/*
 * Contract for passing user, login and current page name onward.
 */
using Apply.Core.Entities;

namespace Apply.Base.DependencyServices
{
    public interface IAlnozaService
    {
        void SetUserDetails(UserEntity user, LoginEntity login);
        void SetCurrentPage(string name);
    }
}
