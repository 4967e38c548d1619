/*
 * Chooses the blend or delivery product template from a JobDetailEntity's JobType.
 */
using System.Diagnostics.CodeAnalysis;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Xamarin.Forms;

namespace Apply.Jobs.DataTemplateSelectors
{
    [ExcludeFromCodeCoverage]
    public class ProductDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BlendProductDataTemplate { get; set; }
        public DataTemplate DeliveryProductDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch ((item as JobDetailEntity)?.JobType)
            {
                case JobType.Blend:
                    return BlendProductDataTemplate;
                case JobType.Delivery:
                    return DeliveryProductDataTemplate;
            }

            // Any item that is null, is not a JobDetailEntity, or has any other JobType throws
            // ArgumentOutOfRangeException.
            throw new System.ArgumentOutOfRangeException();
        }
    }
}
