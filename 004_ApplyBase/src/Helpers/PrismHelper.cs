/*
 * Force-loads a named module through the app; does nothing unless Application.Current implements
 * IApp.
 */
using Apply.Base.Services.Interfaces;
using Xamarin.Forms;

namespace Apply.Base.Helpers
{
    public static class PrismHelper
    {
        public static void ForceLoadModule(string moduleName)
        {
            if (Application.Current is IApp app)
                app.ForceLoadModule(moduleName);
        }
    }
}
