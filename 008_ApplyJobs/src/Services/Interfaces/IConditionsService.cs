using System.Collections.Generic;

namespace Apply.Jobs.Services.Interfaces
{
    /// <summary>
    /// An interface to store the conditions enum values.
    /// </summary>
    public interface IConditionsService
    {
        /// <summary>
        /// Gets the list of directions as a collection.
        /// </summary>
        /// <returns>A list of enum values.</returns>
        List<string> GetDirection();

        /// <summary>
        /// Gets the list of application directions as a collection.
        /// </summary>
        /// <returns>A list of enum values.</returns>
        List<string> GetApplicationDirection();
    }
}
