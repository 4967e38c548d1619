/*
 * Joins a sequence of IUrlEncodable parameters into one query string. Each parameter renders its
 * own text from its position index, and entries are separated by ampersands.
 */
using Apply.Core.Entities.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Apply.Core.CustomTypes
{
    public class EncodedUriBuilder<T> where T : IUrlEncodable
    {
        private readonly IEnumerable<T> _parameters;

        public EncodedUriBuilder(IEnumerable<T> parameters) => _parameters = parameters;

        public string Build()
        {
            var parameterList = _parameters?.ToList();

            // A null or empty sequence gives null rather than an empty string, so callers must
            // handle a null result.
            if (!(parameterList?.Count > 0))
            {
                return null;
            }

            var stringBuilder = new StringBuilder();

            for (var i = 0; i < parameterList.Count; i++)
            {
                var parameter = parameterList[i];

                if (parameter == null)
                {
                    continue;
                }

                if (i > 0)
                {
                    stringBuilder.Append("&");
                }

                // The index i counts every position in the list, skipped nulls included, and is
                // handed to the parameter's own ToString.
                stringBuilder.Append(parameter.ToString(i));
            }

            return stringBuilder.ToString();
        }
    }
}
