using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Apply.Base.CustomRenderer.Enumerations;
using Apply.Base.Helpers;
using Apply.Core.Entities;
using Xamarin.Forms;

namespace Apply.Map.Converters
{
    /// <summary>
    /// The map pins of pin entities; a pin's clicks reach its entity's Clicked handlers.
    /// </summary>
    public class PinEntitiesToMapPinsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (value as IEnumerable<PinEntity>)?.Select(MapPinHelper.Convert).ToArray();

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }

    /// <summary>
    /// The FormsMap imagery of the same name as a map type.
    /// </summary>
    public class MapTypeToFormsMapTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            Enum.Parse(typeof(FormsMapType), value?.ToString() ?? nameof(FormsMapType.Street));

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            throw new NotSupportedException();
    }
}
