using System.Collections.Generic;
using System.Text;
using Apply.Core.Entities.Interfaces;

namespace Apply.Base.Helpers
{
    public static class QueryStringHelper
    {
        /// <summary>
        /// Each item is written with stringFormat, where {0} is the index and {1} the item. No
        /// separator is added between items, so the format must carry its own. Example:
        /// "ids[{0}]={1}&amp;" over ["a", "b"] gives "ids[0]=a&amp;ids[1]=b&amp;".
        /// </summary>
        public static string GetQueryParams<T>(this IReadOnlyList<T> inputList, string stringFormat)
        {
            var queryBuilder = new StringBuilder();

            // Loop through the string array to concatenate array values
            for (var index = 0; index < inputList.Count; index++)
            {
                // .NET has a built in string format method using "{index}" which we use here along with the string
                // format provided to this function
                queryBuilder.AppendFormat(stringFormat, index, inputList[index]);
            }

            // Return the eventual query string
            return queryBuilder.ToString();
        }

        /// <summary>
        /// Each item formats itself from its position. '&amp;' goes only between items, so an empty
        /// list gives an empty string.
        /// </summary>
        public static string GetQueryParams<T>(this IReadOnlyList<T> inputList)
            where T : IUrlEncodable
        {
            var queryBuilder = new StringBuilder();

            // Loop through the string array to concatenate array values
            for (var index = 0; index < inputList.Count; index++)
            {
                // If the index is greater than 0 then there is more than one value and we need to separate them by '&'.
                if (index > 0)
                    queryBuilder.Append("&");

                // Append the current uri encodable in the current index position
                queryBuilder.Append(inputList[index].ToString(index));
            }

            // Return the eventual query string
            return queryBuilder.ToString();
        }
    }
}
