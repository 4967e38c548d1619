/*
 * Projects delivery ticket view models into delivery job entities, and later writes a job's
 * results back into the same ticket. Convert builds the job from the ticket's header, its first
 * delivery split and its field. Each line item becomes a JobDetailEntity that keeps a reference to
 * its source model in ParentLineItem. Update relies on those references and on the LineItem
 * numbers: it matches each job detail to a ticket line item and updates quantity and ship-from, or
 * appends a new line item. It also marks the ticket completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    /// <summary>
    /// Ticket and job model to entity and view models.
    /// Used to project delivery ticket to delivery job and vice-versa.
    /// </summary>
    public static class DeliveryMappingHelper
    {
        /// <summary>
        /// A blank ShipFromLocationId falls back to the product's location id. The raw value is
        /// kept in OriginalLineItemShipFromLocationId so Update can tell whether ship-from changed.
        /// With no Product, the placeholder entity always gets "0" for Id and DepartmentId, because
        /// the null-conditional reads see a null Product.
        /// </summary>
        private static JobDetailEntity Convert(DeliveryLineItemModel deliveryLineItem)
        {
            return deliveryLineItem == null
                       ? null
                       : new JobDetailEntity
                         {
                             JobType = JobType.Delivery,
                             ShipFromLocationId = string.IsNullOrWhiteSpace(deliveryLineItem.ShipFromLocationId) ? deliveryLineItem.Product?.Location?.LocationId : deliveryLineItem.ShipFromLocationId,
                             OriginalLineItemShipFromLocationId = deliveryLineItem.ShipFromLocationId,
                             Quantity = deliveryLineItem.Quantity,
                             Product = deliveryLineItem.Product != null
                                           ? ProductMappingHelper.Convert(deliveryLineItem.Product)
                                           : new ProductEntity
                                             {
                                                 Id = deliveryLineItem.Product?.ProductId ?? "0",
                                                 DepartmentId = deliveryLineItem.Product?.DepartmentId ?? "0"
                                             },
                             ParentLineItem = deliveryLineItem,
                         };
        }

        /// <summary>
        /// The projection of the ticket view model to job entity to persist on database.
        /// </summary>
        /// <param name="deliveryTicket">The delivery model.</param>
        public static DeliveryJobEntity Convert(DeliveryTicketModel deliveryTicket)
        {
            if (deliveryTicket == null)
            {
                return null;
            }

            // The customer name and id come only from the first split; with no splits, both are
            // null.
            var deliverySplit = deliveryTicket.DeliverySplits.FirstOrDefault();

            // JobDetails is a deferred Select, so each enumeration builds new JobDetailEntity
            // objects from the ticket's current line items. Deleting is allowed only when the
            // ticket is not locked and its status is not "In Process".
            var result = new DeliveryJobEntity
            {
                Id = deliveryTicket.Guid,
                TicketNumber = deliveryTicket.Number,
                JobNumber = deliveryTicket.JobOrderNumber,
                AdditionalComments = deliveryTicket.AdditionalComments,
                TicketDate = deliveryTicket.OrderDate,
                Priority = deliveryTicket.DispatchPriorityName,
                CustomerName = StringHelper.GetCustomerDisplayName(deliverySplit?.Customer),
                CustomerId = deliverySplit?.Customer.Id,
                LocationId = deliveryTicket.LocationId,
                JobDetails = deliveryTicket.DeliveryLineItems.Select(Convert),
                Status = deliveryTicket.JobStatus,
                ParentTicket = deliveryTicket,
                TicketLocation = deliveryTicket.LocationName,
                IsLoaded = deliveryTicket.IsLoaded,
                IsDeleteAllowed = deliveryTicket.IsLocked == false && deliveryTicket.JobStatus != "In Process",
                ShipToAddress = deliveryTicket.ShipToName
            };

            // Without a field, the job gets the "mapNotAvailable" placeholder and an empty region.
            // The field id, description, WKT and job location stay unset.
            if (deliveryTicket.Field == null)
            {
                result.MapSnipImageUrl = "mapNotAvailable";
                result.MapRegion = new MapRegionEntity();

                return result;
            }

            result.FieldId = deliveryTicket.Field.Id;
            result.FieldDescription = deliveryTicket.Field.DisplayName;
            result.FieldUUID = deliveryTicket.Field.Uuid;
            result.Wkt = deliveryTicket.Field?.Wkt;
            result.JobLocation = new LocationEntity
                                 {
                                     Longitude = deliveryTicket.Field.Center.Longitude,
                                     Latitude = deliveryTicket.Field.Center.Latitude,
                                     Name = deliveryTicket.Field.DisplayName
                                 };

            // A static map URL is built only when the field has WKT geometry; otherwise the same
            // placeholder is used.
            result.MapSnipImageUrl = string.IsNullOrWhiteSpace(deliveryTicket.Field.Wkt)
                                         ? "mapNotAvailable"
                                         : PolylineAlgorithmHelper.EncodedStaticMapUrl(deliveryTicket.Field.Center, deliveryTicket.Field.Wkt);

            // Null corner or center points become 0,0 positions in the region.
            result.MapRegion = LocationMappingHelper.Convert(deliveryTicket.Field.Center, deliveryTicket.Field.TopLeft, deliveryTicket.Field.BottomRight);
            return result;
        }

        /// <summary>
        /// Modify the delivery ticket view model with updated lineitem and signature information from the DeliveryJobEntity.
        /// </summary>
        /// <param name="deliveryTicket">Delivery ticket view model to be updated.</param>
        /// <param name="deliveryJob">Delivery job entity that contains updated lineitem and signature.</param>
        /// <param name="isLocked">Specifies whether the current ticket should be locked.</param>
        /// <param name="loadedDate">Loaded date and time in UTC.</param>
        /// <returns>Delivery ticket view model that contains updated information.</returns>
        public static DeliveryTicketModel Update(this DeliveryTicketModel deliveryTicket, DeliveryJobEntity deliveryJob, bool isLocked, DateTime loadedDate)
        {
            // If either argument is null, the ticket is returned unchanged.
            if (deliveryTicket == null || deliveryJob == null)
            {
                return deliveryTicket;
            }

            // These header changes happen before any line-item work, so they still apply if the
            // loop below throws. A missing signature clears both signature fields.
            deliveryTicket.IsLocked = isLocked;
            deliveryTicket.Signature = deliveryJob.Signature?.Base64String;
            deliveryTicket.SignatureDateTime = deliveryJob.Signature?.DateTime;
            deliveryTicket.JobStatus = "Completed";
            deliveryTicket.IsLoaded = deliveryJob.IsLoaded;
            deliveryTicket.AssignedDispatchDeviceGuid = null;
            // The UTC load time is stored as local time.
            deliveryTicket.LoadedDate = loadedDate.ToLocalTime();

            // With no job details, the ticket is marked completed and its line items are left as
            // they are.
            if (deliveryJob.JobDetails == null)
            {
                return deliveryTicket;
            }

            deliveryTicket.DeliveryLineItems = deliveryTicket.DeliveryLineItems ?? new List<DeliveryLineItemModel>();

            foreach (var jobDetail in deliveryJob.JobDetails)
            {
                // Each job detail must have a DeliveryLineItemModel as its parent. Otherwise an
                // ArgumentNullException is thrown, and details already processed keep their
                // changes.
                if (!(jobDetail.ParentLineItem as DeliveryLineItemModel is DeliveryLineItemModel deliveryLineItem))
                {
                    throw new ArgumentNullException(nameof(deliveryLineItem), $"{nameof(jobDetail)}.{nameof(jobDetail.ParentLineItem)} as DeliveryLineItem can't be null");
                }

                // The Guid test checks the job detail's own parent, not the candidate x. A parent
                // with an empty Id therefore always misses here and goes to the fallback.
                var existingLineItem = deliveryTicket.DeliveryLineItems.FirstOrDefault(x => x.LineItem == jobDetail.ParentLineItem.LineItem && deliveryLineItem.Id != Guid.Empty);

                // The fallback matches by LineItem number alone. If that also fails, the detail is
                // appended as a new line item numbered Count + 1 (three items give 4). It copies
                // the product fields, quantity and ship-from, and takes price and ship-from
                // description from the parent line item.
                if (existingLineItem == null)
                {
                    // First, check if we have line-items without guid yet, this is the case if user adds 2 line items to the same ticket without saving...
                    existingLineItem = deliveryTicket.DeliveryLineItems?.FirstOrDefault(x => x?.LineItem == jobDetail.ParentLineItem?.LineItem);

                    // A fallback match updates only ShipFromLocationId; its quantity is not
                    // changed.
                    if (existingLineItem != null)
                    {
                        existingLineItem.ShipFromLocationId = jobDetail.ShipFromLocationId;

                        continue;
                    }

                    // If it's not there, add it new
                    deliveryTicket.DeliveryLineItems.Add(new DeliveryLineItemModel
                                                         {
                                                             Product = new ProductBaseModel
                                                                       {
                                                                           UniqueId = jobDetail.Product.Product.UniqueId,
                                                                           Uuid = jobDetail.Product.Product.Uuid,
                                                                           ProductId = jobDetail.Product.Product.ProductId,
                                                                           ProductName = jobDetail.Product.Product.ProductName,
                                                                           DepartmentId = jobDetail.Product.Product.DepartmentId,
                                                                           DepartmentName = jobDetail.Product.Product.DepartmentName,
                                                                           InventoryUnits = jobDetail.Product.Product.InventoryUnits,
                                                                           PackageUnits = jobDetail.Product.Product.PackageUnits,
                                                                           BillingDivisor = jobDetail.Product.Product.BillingDivisor,
                                                                           BillingUnit = jobDetail.Product.Product.BillingUnit,
                                                                           BlendingUnit = jobDetail.Product.Product.BlendingUnit,
                                                                           RatingUnit = jobDetail.Product.Product.RatingUnit,
                                                                           RateToBlend = jobDetail.Product.Product.RateToBlend,
                                                                           RateToInventory = jobDetail.Product.Product.RateToInventory,
                                                                           Location = jobDetail.Product.Product.Location
                                                                       },
                                                             DeliveryTicketGuid = deliveryTicket.Guid,
                                                             LineItem = deliveryTicket.DeliveryLineItems.Count + 1,
                                                             ProductDescription = jobDetail.Product.Product.ProductName,
                                                             Quantity = jobDetail.Quantity,
                                                             ShipFromLocationId = jobDetail.ShipFromLocationId,
                                                             ShipFromLocationDescription = deliveryLineItem.ShipFromLocationDescription,
                                                             UnitPrice =  deliveryLineItem.UnitPrice
                                                         });

                    // The appended item already holds the job's values, so the quantity and
                    // ship-from updates below are skipped.
                    continue;
                }

                // Since JobDetails don't have the guid, we use ParentLineItem ref which is updated through edit screen
                var oldLineItemIndex = deliveryTicket.DeliveryLineItems.IndexOf(existingLineItem);

                // Skips the detail if the matched item cannot be located in the list.
                if (oldLineItemIndex < 0)
                {
                    continue;
                }

                // The job quantity is written both to the list entry at the index and to the
                // matched item.
                deliveryTicket.DeliveryLineItems[oldLineItemIndex].Quantity = existingLineItem.Quantity = jobDetail.Quantity;

                //Check if shipfrom was modified
                if (!jobDetail.IsShipFromLocationModified || jobDetail.OriginalLineItemShipFromLocationId == jobDetail.ShipFromLocationId)
                {
                    // Ship-from is left alone unless the detail is flagged as modified and its
                    // value differs from the original. A flagged change from "A" back to "A" is
                    // skipped.
                    continue;
                }

                // The ship-from id comes from the job detail, but the description comes from the
                // parent line item model.
                deliveryTicket.DeliveryLineItems[oldLineItemIndex].ShipFromLocationId = jobDetail.ShipFromLocationId;
                deliveryTicket.DeliveryLineItems[oldLineItemIndex].ShipFromLocationDescription = existingLineItem.ShipFromLocationDescription = deliveryLineItem.ShipFromLocationDescription;
            }

            // The same ticket instance is returned, changed in place.
            return deliveryTicket;
        }
    }
}
