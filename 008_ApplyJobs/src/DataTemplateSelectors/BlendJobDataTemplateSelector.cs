using Apply.Core.Entities;
using Apply.Core.Enumerations;
using System.Diagnostics.CodeAnalysis;
using Xamarin.Forms;

namespace Apply.Jobs.DataTemplateSelectors
{
    [ExcludeFromCodeCoverage]
    public class BlendJobDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ResignDataTemplate { get; set; }
        public DataTemplate DefaultDataTemplate { get; set; }

        /// <summary>
        /// Only a SolroRiaJobEntity with IsReassignable set gets the resign template; any other
        /// item, including null, falls back to the default.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return !(item is SolroRiaJobEntity solroRiaJobEntity) || !solroRiaJobEntity.IsReassignable
                ? DefaultDataTemplate
                : ResignDataTemplate;
        }
    }
}
