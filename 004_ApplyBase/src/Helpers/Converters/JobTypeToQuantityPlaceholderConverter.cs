using System;
using System.Globalization;
using Apply.Core.Resources;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The quantity caption for a job: the applied quantity for a blend job (true), the inventory quantity otherwise.
    /// </summary>
    public class JobTypeToQuantityPlaceholderConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool isBlendJob && isBlendJob ? LabelsAndPlaceHolders.TotalAppliedQuantity : LabelsAndPlaceHolders.TotalInventoryQuantity;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
