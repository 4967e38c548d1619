/*
 * Prism module, excluded from code coverage, whose initialization step does nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Prism.Ioc;
using Prism.Modularity;

namespace Apply.Map
{
    [ExcludeFromCodeCoverage]
    public partial class MapModule : IModule
    {
        /// <summary>
        /// Prism calls this after the module's types are registered, so nothing runs here.
        /// </summary>
        public void OnInitialized(IContainerProvider containerProvider)
        {
        }
    }
}
