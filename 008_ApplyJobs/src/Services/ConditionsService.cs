/*
 * Supplies two fixed lists of direction labels: sixteen compass points and a set of application
 * directions. Each list is built once on first request and then shared. Every call returns the
 * same List instance, so a caller that edits it changes what all later callers get.
 */
using System;
using System.Collections.Generic;
using Apply.Jobs.Services.Interfaces;

namespace Apply.Jobs.Services
{
    public class ConditionsService : IConditionsService
    {
        #region Data

        /// <summary>
        /// After the leading empty entry, the compass points run clockwise from N in 22.5-degree
        /// steps, giving 17 items. Lazy's default mode builds the list only once, even when the
        /// first accesses happen at the same time.
        /// </summary>
        private readonly Lazy<List<string>> _directions = new Lazy<List<string>>(
            () =>
                new List<string>
                {
                    string.Empty,
                    "N",
                    "NNE",
                    "NE",
                    "ENE",
                    "E",
                    "ESE",
                    "SE",
                    "SSE",
                    "S",
                    "SSW",
                    "SW",
                    "WSW",
                    "W",
                    "WNW",
                    "NW",
                    "NNW"
                });

        private readonly Lazy<List<string>> _applicationDirections = new Lazy<List<string>>(
            () =>
                new List<string>
                {
                    string.Empty,
                    "N-S",
                    "S-N",
                    "E-W",
                    "W-E",
                    "NE-SW",
                    "SE-NW",
                    "NW-SE",
                    "SW-NE",
                    "Circle"
                });

        #endregion

        #region Functions

        public List<string> GetDirection() => _directions.Value;

        public List<string> GetApplicationDirection() => _applicationDirections.Value;

        #endregion
    }
}
