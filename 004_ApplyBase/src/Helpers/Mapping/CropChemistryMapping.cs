/*
 * Maps crop chemistry view models to entities for saving, and turns saved crop chemistry locations
 * into violet map pins that show owner details when tapped. The list overloads pass each element
 * to the matching single-item overload. Model-to-entity mapping keeps null elements as null
 * entries. Pin mapping drops locations that have no chemistry name. Each pin's click handler keeps
 * a reference to its entity and the display service, so the popup text is built at click time.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Apply.Base.CustomRenderer.Models;
using Apply.Base.Services.Interfaces;
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    /// <summary>
    /// The SimpleCropChemistryModel to/from CropChemistryEntity mapping helper
    /// </summary>
    public static class CropChemistryMapping
    {
        /// <summary>
        /// Convert the view model to entity for persist
        /// </summary>
        /// <param name="cropChemistryLocations">The view models to be persisted.</param>
        /// <returns>IList</returns>
        public static IList<CropChemistryLocationEntity> Convert(IList<CropChemistryLocationModel> cropChemistryLocations)
        {
            // A null list gives null. Null elements become null entries in the returned array and
            // are not removed.
            return cropChemistryLocations?.Select(Convert).ToArray();
        }

        /// <summary>
        /// The nested CropChemistryEntity gets only the Id; its Name stays unset.
        /// </summary>
        private static CropChemistryLocationEntity Convert(CropChemistryLocationModel cropChemistryLocation)
        {
            return cropChemistryLocation == null
                ? null
                : new CropChemistryLocationEntity
                  {
                      CropChemistry = new CropChemistryEntity
                                      {
                                          Id = cropChemistryLocation.CropChemistryId
                                      },
                      Id = cropChemistryLocation.Id,
                      ExpirationDate = cropChemistryLocation.ExpirationDate,
                      Location = LocationMappingHelper.Convert(cropChemistryLocation.Location),
                      Notes = cropChemistryLocation.Notes,
                      OwnerName = cropChemistryLocation.OwnerName,
                      OwnerPhoneNumber = cropChemistryLocation.OwnerPhoneNumber
                  };
        }

        /// <summary>
        /// Convert the view model to entity for persist
        /// </summary>
        /// <param name="cropChemistry">The list of view models to be persisted.</param>
        /// <returns>IList</returns>
        public static IList<CropChemistryEntity> Convert(IList<CropChemistryModel> cropChemistry)
        {
            // A null list gives null, and null elements stay as null entries, unlike the pin
            // conversion, which filters them out.
            return cropChemistry?.Select(Convert).ToArray();
        }

        /// <summary>
        /// Convert the view model to entity for persist
        /// </summary>
        /// <param name="cropChemistry">The view models to be persisted.</param>
        /// <returns>CropChemistryEntity</returns>
        public static CropChemistryEntity Convert(CropChemistryModel cropChemistry)
        {
            // Only Id and Name are copied.
            return cropChemistry == null
                ? null
                : new CropChemistryEntity
                  {
                      Id = cropChemistry.Id,
                      Name = cropChemistry.Name
                  };
        }

        /// <summary>
        /// Converts crop chem locations to pins int eh map
        /// </summary>
        /// <param name="cropChemistryPositions">The crop chem locations that will be displayed in the map.</param>
        /// <param name="displayService">The displayService used to show a popup message.</param>
        public static List<DraggableMapPin> Convert(IEnumerable<CropChemistryLocationEntity> cropChemistryPositions, IDisplayService displayService)
        {
            // A null sequence gives null. Otherwise the single-item overload returns null for
            // locations without a chemistry name, and the Where removes those before the list is
            // built.
            return cropChemistryPositions?.Select(x =>
                                                  {
                                                      return Convert(x, displayService);
                                                  })
                                          .Where(x => x != null)
                                          .ToList();
        }

        private static DraggableMapPin Convert(CropChemistryLocationEntity cropChemistryLocation, IDisplayService displayService)
        {
            // Returns null when the entity, its CropChemistry or the chemistry name is null or
            // whitespace.
            if (string.IsNullOrWhiteSpace(cropChemistryLocation?.CropChemistry?.Name))
            {
                return null;
            }

            // The callout is turned off, so the details are shown through the Clicked handler
            // below.
            var draggablePin = new DraggableMapPin
                               {
                                   Title = cropChemistryLocation.CropChemistry.Name,
                                   Center = new MapPoint(cropChemistryLocation.Location.Latitude, cropChemistryLocation.Location.Longitude),
                                   ShowCallOut = false,
                                   Color = Color.Violet
                               };

            // The handler reads OwnerName, OwnerPhoneNumber and Notes when the pin is clicked, so
            // changes made to the entity after the pin is created still appear. A blank owner name
            // falls back to the chemistry name as the popup title.
            draggablePin.Clicked += async (s, e) =>
                                    {
                                        var ownerName = string.IsNullOrWhiteSpace(cropChemistryLocation.OwnerName)
                                                            ? cropChemistryLocation.CropChemistry.Name
                                                            : cropChemistryLocation.OwnerName;

                                        // If both phone and notes are blank, a resource message is
                                        // used. Otherwise phone and notes are joined by a newline,
                                        // so a phone of "555" with null notes gives "555" followed
                                        // by an empty line.
                                        var message = string.IsNullOrWhiteSpace(cropChemistryLocation.OwnerPhoneNumber) && string.IsNullOrWhiteSpace(cropChemistryLocation.Notes)
                                                          ? Apply.Core.Resources.Messages.NoCropChemistryInfoAvailable
                                                          : cropChemistryLocation.OwnerPhoneNumber + System.Environment.NewLine
                                                                                                   + cropChemistryLocation.Notes;

                                        await displayService.ShowMessageAsync(ownerName, message);
                                    };

            return draggablePin;
        }
    }
}
