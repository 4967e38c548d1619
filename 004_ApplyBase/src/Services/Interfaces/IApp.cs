/*
 * Lets services ask the app to show login or load a named module.
 */
using System.Threading.Tasks;

namespace Apply.Base.Services.Interfaces
{
    public interface IApp
    {
        Task DisplayLoginViewAsync();
        void ForceLoadModule(string moduleName);
    }
}
