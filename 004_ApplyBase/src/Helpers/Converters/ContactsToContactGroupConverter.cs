using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Apply.Core.Entities;
using Xamarin.Forms;

namespace Apply.Base.Helpers.Converters
{
    /// <summary>
    /// Splits a list of contacts into groups of up to four, in order.
    /// </summary>
    public class ContactsToContactGroupConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value as IEnumerable<ContactEntity>)?.Chunk(4).Select(contacts => new ContactGroupEntity(contacts)).ToList();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
