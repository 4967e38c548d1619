using System;
using System.Globalization;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// The accent colour when the list's selected item (the value) is the item the cell in the parameter shows, else transparent.
    /// </summary>
    public class SelectedViewCellColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return parameter is BindableObject cell && value != null && Equals(cell.BindingContext, value)
                   && Application.Current?.Resources.TryGetValue("AccentColor", out var accent) == true
                ? accent
                : Color.Transparent;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
