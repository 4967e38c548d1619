/*
 * Maps blend work between its ticket form and a job entity, in both directions. The public Convert
 * builds a SolroRiaJobEntity from one blend field, the split it belongs to and its ticket, and
 * turns each line item of the split into a job detail through the private Convert. Update goes the
 * other way. It copies the job's recorded values onto its ParentBlendField, then pushes ship-from
 * and product locations from each job detail back into matching line items of every split, and
 * finally sets the ticket's loaded and locked flags. The ticket's old IsLoaded value decides
 * whether line items are updated, so it is read before being overwritten.
 */
using System;
using System.Linq;
using Apply.Base.Helpers.Extensions;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    public static class BlendMappingHelper
    {
        /// <summary>
        /// Returns null for a null line item. job must not be null, because its Quantity is read
        /// unconditionally as JobAcres. ShipFromLocationId falls back to the product's location
        /// when the line item's own value is null, empty or whitespace.
        /// OriginalLineItemShipFromLocationId keeps the raw value so UpdateLineItem can later tell
        /// whether the location changed. For example, a blank line-item value with product location
        /// L1 gives ShipFromLocationId L1 and a blank original.
        /// </summary>
        private static JobDetailEntity Convert(BlendLineItemModel blendLineItem, BlendFieldModel job)
        {
            if (blendLineItem == null)
            {
                return null;
            }

            // A null Product yields a placeholder ProductEntity whose Id and DepartmentId are the
            // string "0". ParentLineItem keeps a reference to the source line item, which Update
            // later casts back to BlendLineItemModel to find the line to update.
            var jobDetail = new JobDetailEntity
            {
                JobType = JobType.Blend,
                ShipFromLocationId = string.IsNullOrWhiteSpace(blendLineItem.ShipFromLocationId) ? blendLineItem.Product?.Location.LocationId : blendLineItem.ShipFromLocationId,
                OriginalLineItemShipFromLocationId = blendLineItem.ShipFromLocationId,
                Quantity = blendLineItem.BlendedAmount,
                RatePerQuantityUnit = blendLineItem.RatePerQuantityUnit,
                Product = blendLineItem.Product != null ? blendLineItem.Product.Convert() : new ProductEntity
                {
                    Id = blendLineItem.Product?.ProductId ?? "0",
                    DepartmentId = blendLineItem.Product?.DepartmentId ?? "0",
                    Product = blendLineItem.Product.ConvertProductBaseToProduct()
                },
                ParentLineItem = blendLineItem,
                ScaleNumber = blendLineItem.ScaleNumber,
                JobAcres = job.Quantity,
            };

            return jobDetail;
        }

        /// <summary>
        /// Mutates blendTicket and blendJob.ParentBlendField in place and returns the same ticket.
        /// A null ticket, a null job or a job without a parent field returns the ticket untouched,
        /// with no flags changed. isLocked is written last, and only when the method gets past the
        /// split check below.
        /// </summary>
        public static BlendTicketModel Update(this BlendTicketModel blendTicket, BlendJobEntity blendJob, bool isLocked)
        {
            if (blendTicket == null || blendJob == null)
            {
                return blendTicket;
            }

            if (blendJob.ParentBlendField == null)
            {
                return blendTicket;
            }

            // The job's values are copied onto the parent field before the split check, so the
            // field is updated even when the ticket has no usable split and the method returns
            // early.
            blendJob.ParentBlendField.StartTime = blendJob.StartTime;
            blendJob.ParentBlendField.EndTime = blendJob.EndTime;
            blendJob.ParentBlendField.DispatchJobStatus = blendJob.Status;
            // AcresApplied lands in Quantity, which the public Convert reads back as AcresApplied
            // and the private Convert passes on as JobAcres.
            blendJob.ParentBlendField.Quantity = blendJob.AcresApplied;
            blendJob.ParentBlendField.StartTemperature = blendJob.StartTemperature;
            blendJob.ParentBlendField.EndTemperature = blendJob.EndTemperature;
            blendJob.ParentBlendField.StartWindDirection = blendJob.StartWindDirection;
            blendJob.ParentBlendField.EndWindDirection = blendJob.EndWindDirection;
            // The date is stored as a string, and the public Convert parses it back with
            // DateTimeHelper.ConvertStringToDate, so both conversions have to agree on a format
            // for the value to survive a round trip.
            blendJob.ParentBlendField.AppliedDate = StringHelper.ConvertDateToString(blendJob.DateApplied);
            blendJob.ParentBlendField.WindMeterUsed = blendJob.IsWindMeterUsed;
            blendJob.ParentBlendField.WindMeterBrand = blendJob.WindMeterBrand;
            blendJob.ParentBlendField.FieldCondition = blendJob.FieldCondition;
            blendJob.ParentBlendField.SoilMoisture = blendJob.SoilMoisture;
            blendJob.ParentBlendField.SoilTexture = blendJob.SoilTexture;
            blendJob.ParentBlendField.Humidity = blendJob.Humidity;
            blendJob.ParentBlendField.ApplicatorSpeed = blendJob.ApplicationSpeed;
            blendJob.ParentBlendField.ApplicationDirection = blendJob.ApplicationDirection;
            blendJob.ParentBlendField.Nozzle = blendJob.Nozzle;
            blendJob.ParentBlendField.NozzleSpacing = blendJob.NozzleSpacing;
            blendJob.ParentBlendField.NozzlePsi = blendJob.NozzlePsi;
            blendJob.ParentBlendField.GrowerNotified = blendJob.IsGrowerNotified;
            // A null contact name is stored as an empty string rather than null.
            blendJob.ParentBlendField.CustomerNotifiedName = blendJob.GrowerContacted ?? string.Empty;
            blendJob.ParentBlendField.GrowerNotifiedDate = blendJob.GrowerNotifiedDate;
            // The job keeps the notification time as a time of day, while the field keeps a full
            // DateTime. The date part of GrowerNotifiedDate is combined with the time, so a date D
            // and a time of 14:30 give D 14:30, which is then passed to ToLocalTime. ToLocalTime
            // treats the value as UTC unless its Kind is already Local. A missing date yields null
            // even when a time is set. The public Convert reads back only TimeOfDay of the stored
            // value.
            blendJob.ParentBlendField.GrowerNotifiedTime = blendJob.GrowerNotifiedTime == null ? (DateTime?)null : blendJob.GrowerNotifiedDate?.Date.Add(blendJob.GrowerNotifiedTime.Value).ToLocalTime();
            blendJob.ParentBlendField.ProductSuppliedBy = blendJob.ProductSuppliedBy;
            blendJob.ParentBlendField.PreviousChemicalOrJob = blendJob.PreviousChemicalOrJob;
            blendJob.ParentBlendField.ProductRemaining = blendJob.ProductRemaining;
            blendJob.ParentBlendField.ProductRemainingReason = blendJob.ProductRemainingReason;
            blendJob.ParentBlendField.CropRotationRestrictionsExist = blendJob.IsCropRotationRestrictionExist;
            blendJob.ParentBlendField.ActualAppliedComment = blendJob.ActualAppliedComment;
            blendJob.ParentBlendField.ApplicatorSignature = blendJob.ApplicatorSignatureImageAsBase64String;
            blendJob.ParentBlendField.StartWindSpeed = blendJob.StartWindSpeed;
            blendJob.ParentBlendField.PreviousGrowerName = blendJob.PreviousGrowerName;
            blendJob.ParentBlendField.EndWindSpeed = blendJob.EndWindSpeed;
            blendJob.ParentBlendField.AssignedDeviceGuid = blendJob.AssignedDeviceGuid;
            blendJob.ParentBlendField.BoomHeight = blendJob.BoomHeight;
            blendJob.ParentBlendField.WeedHeight = blendJob.WeedHeight;
            blendJob.ParentBlendField.CropStage = blendJob.CropStage;
            blendJob.ParentBlendField.BufferWidth = blendJob.BufferWidth;
            blendJob.ParentBlendField.Rinse = blendJob.Rinse;
            blendJob.ParentBlendField.IsCurrentlyPrecipitating = blendJob.IsCurrentlyPrecipitating;
            blendJob.ParentBlendField.Next24PrecipAmountIn = blendJob.Next24PrecipAmountIn;
            blendJob.ParentBlendField.Next24PrecipChancePercent = blendJob.Next24PrecipChancePercent;
            blendJob.ParentBlendField.Next24ForecastHigh = blendJob.Next24ForecastHigh;
            blendJob.ParentBlendField.Next24ForecastLow = blendJob.Next24ForecastLow;
            blendJob.ParentBlendField.IsGroundFrozen = blendJob.IsGroundFrozen;
            blendJob.ParentBlendField.IsGroundSnowCovered = blendJob.IsGroundSnowCovered;
            blendJob.ParentBlendField.SensitiveCropCheck = blendJob.SensitiveCropCheck;
            blendJob.ParentBlendField.SensitiveCropCheckDate = blendJob.SensitiveCropCheckDate;
            blendJob.ParentBlendField.TankMixPartnerSiteCheck = blendJob.TankMixPartnerSiteCheck;
            blendJob.ParentBlendField.TankMixPartnerSiteCheckDate = blendJob.TankMixPartnerSiteCheckDate;
            blendJob.ParentBlendField.SusceptibleCrops = blendJob.SusceptibleCrops;
            blendJob.ParentBlendField.PlantingDate = blendJob.PlantingDate;
            blendJob.ParentBlendField.NumberOfDaysAfterPlanting = blendJob.NumberOfDaysAfterPlanting;
            blendJob.ParentBlendField.BeforeApplicationCleanoutDate = blendJob.BeforeApplicationCleanoutDate;
            blendJob.ParentBlendField.BeforeApplicationCleanoutMethod = blendJob.BeforeApplicationCleanoutMethod;
            blendJob.ParentBlendField.AfterApplicationCleanoutDate = blendJob.AfterApplicationCleanoutDate;
            blendJob.ParentBlendField.AfterApplicationCleanoutMethod = blendJob.AfterApplicationCleanoutMethod;

            // A null split list or a null first split ends the method here, after the field copy
            // but before any change to line items, IsLoaded or IsLocked.
            if (blendTicket.BlendSplits?[0] == null)
            {
                return blendTicket;
            }

            if (blendJob.JobDetails != null)
            {
                foreach (var jobDetail in blendJob.JobDetails)
                {
                    // Every job detail must come from a BlendLineItemModel; a null parent or any
                    // other line-item type throws ArgumentNullException.
                    var blendLineItem = (jobDetail.ParentLineItem as BlendLineItemModel);
                    if (blendLineItem == null)
                    {
                        throw new ArgumentNullException(nameof(blendLineItem));
                    }

                    // Each split is searched, so a line item number that appears in several splits
                    // is updated in each of them.
                    foreach (var blendSplit in blendTicket.BlendSplits)
                    {
                        // The UniqueId check is on the job detail's line item, not on x. When that
                        // id is zero or negative, no element matches and the fallback branch runs
                        // instead.
                        var blendLineItemModel = blendSplit.BlendLineItems?.FirstOrDefault(x => blendLineItem.UniqueId > 0 && x?.LineItem == blendLineItem?.LineItem);
                        if (blendLineItemModel == null)
                        {
                            // The fallback matches on LineItem alone and copies only
                            // ShipFromLocationId. Unlike UpdateLineItem, it ignores both the
                            // ticket's loaded state and the modified flag. For example, a detail
                            // with UniqueId 0 and a matching line number overwrites the ship-from
                            // location even on a loaded ticket.
                            var blendLineItemFromList = blendSplit.BlendLineItems?.FirstOrDefault(x => x?.LineItem == jobDetail.ParentLineItem?.LineItem);
                            if (blendLineItemFromList != null)
                            {
                                blendLineItemFromList.ShipFromLocationId = jobDetail.ShipFromLocationId;
                            }
                        }
                        else
                        {
                            // The flag passed in is the ticket's IsLoaded before the job's value
                            // below overwrites it. A ticket that was already loaded keeps its line items
                            // unchanged.
                            UpdateLineItem(blendLineItemModel, jobDetail, blendTicket.IsLoaded);
                        }
                    }
                }
            }

            // The loaded flag is taken from the job only after the line items are processed, so
            // the loop above still saw the ticket's previous value.
            blendTicket.IsLoaded = blendJob.IsLoaded;
            if (blendTicket.IsLoaded)
            {
                // Both stamps are set only while still null, so loading a ticket again keeps the
                // first timestamps, and clearing IsLoaded leaves them in place. LoadedDate is
                // today's date passed through AsUtc; LoadedDateTime is the current instant in UTC.
                blendTicket.LoadedDate = blendTicket.LoadedDate ?? DateTime.Today.ToLocalTime().AsUtc();
                blendTicket.LoadedDateTime = blendTicket.LoadedDateTime ?? DateTime.Now.ToUniversalTime();
            }

            blendTicket.IsLocked = isLocked;
            return blendTicket;
        }

        /// <summary>
        /// Does nothing when either argument is null or the ticket was already loaded. Otherwise
        /// the product location is copied from the job detail every time. The ship-from location is
        /// written only when the detail is flagged as modified and differs from the value it
        /// started with: with original A and current B the line item gets B, while with current A
        /// it is left alone.
        /// </summary>
        private static void UpdateLineItem(BlendLineItemModel blendLineItem, JobDetailEntity jobDetail, bool isTicketLoaded)
        {
            if (blendLineItem == null
                || jobDetail == null
                || isTicketLoaded)
            {
                return;
            }

            blendLineItem.Product.Location = jobDetail.Product.Product.Location;

            if (!jobDetail.IsShipFromLocationModified
                || jobDetail.OriginalLineItemShipFromLocationId == jobDetail.ShipFromLocationId)
            {
                return;
            }

            blendLineItem.ShipFromLocationId = jobDetail.ShipFromLocationId;
        }

        /// <summary>
        /// Returns null when blendField is null; blendSplit and blendTicket are dereferenced
        /// without checks. A customer whose Id is null throws ArgumentNullException. Field may be
        /// null: its coordinates then default to 0 and its names and ids to null. MapSnipImageUrl
        /// is the literal mapNotAvailable whenever the field has no WKT text.
        /// </summary>
        public static SolroRiaJobEntity Convert(BlendFieldModel blendField, BlendSplitModel blendSplit, BlendTicketModel blendTicket)
        {
            if (blendField == null)
            {
                return null;
            }

            // JobDetails is a lazy Select, not a list: every enumeration calls the private Convert
            // again and produces new JobDetailEntity objects, and a null line item becomes a null
            // entry. A null BlendLineItems throws ArgumentNullException here, at construction.
            // IsLoaded, crop data, batch figures and comments come from the ticket, while applied
            // values come from the field, which Update fills from the job.
            return new SolroRiaJobEntity
            {
                TicketNumber = blendTicket.TicketNumber,
                JobNumber = blendField.DispatchJobOrderNumber,
                AdditionalComments = blendTicket.AdditionalComment,
                CustomerName = blendSplit.Customer.GetCustomerDisplayName(),
                CustomerId = blendSplit.Customer?.Id ?? throw new ArgumentNullException("Id", "Customer Id can't be null"),
                FieldDescription = blendField.Field?.DisplayName,
                FieldId = blendField.Field?.Id,
                JobLocation = new LocationEntity
                {
                    Longitude = blendField.Field?.Center.Longitude ?? 0,
                    Latitude = blendField.Field?.Center.Latitude ?? 0,
                    Name = blendField.Field?.DisplayName
                },
                MapSnipImageUrl = string.IsNullOrWhiteSpace(blendField.Field?.Wkt) ? "mapNotAvailable" : PolylineAlgorithmHelper.EncodedStaticMapUrl(blendField.Field.Center, blendField.Field.Wkt),
                OrderedDate = blendTicket.OrderedDate,
                TicketLocation = blendField.Field?.LocationId,
                Priority = blendField.DispatchPriorityName,
                Wkt = blendField.Field?.Wkt,
                CropName = blendTicket.CropName,
                CropChemistryType = blendTicket.CropChemistryType,
                IsVariableRate = blendTicket.IsVariableRate,
                JobDetails = blendSplit.BlendLineItems.Select(x => Convert(x, blendField)),
                UniqueId = blendField.UniqueId,
                StartTime = blendField.StartTime,
                EndTime = blendField.EndTime,
                Status = blendField.DispatchJobStatus,
                AcresApplied = blendField.Quantity,
                StartTemperature = blendField.StartTemperature,
                EndTemperature = blendField.EndTemperature,
                StartWindDirection = blendField.StartWindDirection,
                EndWindDirection = blendField.EndWindDirection,
                DateApplied = DateTimeHelper.ConvertStringToDate(blendField.AppliedDate),
                IsWindMeterUsed = blendField.WindMeterUsed,
                WindMeterBrand = blendField.WindMeterBrand,
                FieldCondition = blendField.FieldCondition,
                SoilMoisture = blendField.SoilMoisture,
                SoilTexture = blendField.SoilTexture,
                Humidity = blendField.Humidity,
                ApplicationSpeed = blendField.ApplicatorSpeed,
                ApplicationDirection = blendField.ApplicationDirection,
                Nozzle = blendField.Nozzle,
                NozzleSpacing = blendField.NozzleSpacing,
                NozzlePsi = blendField.NozzlePsi,
                IsGrowerNotified = blendField.GrowerNotified,
                GrowerContacted = blendField.CustomerNotifiedName,
                GrowerNotifiedDate = blendField.GrowerNotifiedDate,
                GrowerNotifiedTime = blendField.GrowerNotifiedTime == null ? (TimeSpan?)null : blendField.GrowerNotifiedTime.Value.TimeOfDay,
                ProductSuppliedBy = blendField.ProductSuppliedBy,
                PreviousChemicalOrJob = blendField.PreviousChemicalOrJob,
                ProductRemaining = blendField.ProductRemaining,
                ProductRemainingReason = blendField.ProductRemainingReason,
                IsCropRotationRestrictionExist = blendField.CropRotationRestrictionsExist,
                ActualAppliedComment = blendField.ActualAppliedComment,
                ApplicatorSignatureImageAsBase64String = blendField.ApplicatorSignature,
                ParentBlendTicket = blendTicket,
                PreviousGrowerName = blendField.PreviousGrowerName,
                EndWindSpeed = blendField.EndWindSpeed,
                StartWindSpeed = blendField.StartWindSpeed,
                IsLoaded = blendTicket.IsLoaded,
                AssignedDeviceGuid = blendField.AssignedDeviceGuid,
                MapRegion = LocationMappingHelper.Convert(blendField.Field?.Center, blendField.Field?.TopLeft, blendField.Field?.BottomRight),
                BlendedDensity = blendTicket.BlendedDensity,
                NumberOfBatches = blendTicket.NumberOfBatches,
                TotalPoundsPerMix = blendTicket.TotalLbsInTheMix,
                ApplicatorComments = blendTicket.ApplicatorComment,
                ApplicationZoneWkt = blendField.ApplicationZoneWkt,
                BoomHeight = blendField.BoomHeight,
                WeedHeight = blendField.WeedHeight,
                CropStage = blendField.CropStage,
                BufferWidth = blendField.BufferWidth,
                Rinse = blendField.Rinse,
                IsCurrentlyPrecipitating = blendField.IsCurrentlyPrecipitating,
                Next24PrecipAmountIn = blendField.Next24PrecipAmountIn,
                Next24PrecipChancePercent = blendField.Next24PrecipChancePercent,
                Next24ForecastHigh = blendField.Next24ForecastHigh,
                Next24ForecastLow = blendField.Next24ForecastLow,
                IsGroundFrozen = blendField.IsGroundFrozen,
                IsGroundSnowCovered = blendField.IsGroundSnowCovered,
                SensitiveCropCheck = blendField.SensitiveCropCheck,
                SensitiveCropCheckDate = blendField.SensitiveCropCheckDate,
                TankMixPartnerSiteCheck = blendField.TankMixPartnerSiteCheck,
                TankMixPartnerSiteCheckDate = blendField.TankMixPartnerSiteCheckDate,
                SusceptibleCrops = blendField.SusceptibleCrops,
                PlantingDate = blendField.PlantingDate,
                NumberOfDaysAfterPlanting = blendField.NumberOfDaysAfterPlanting,
                BeforeApplicationCleanoutDate = blendField.BeforeApplicationCleanoutDate,
                BeforeApplicationCleanoutMethod = blendField.BeforeApplicationCleanoutMethod,
                AfterApplicationCleanoutDate = blendField.AfterApplicationCleanoutDate,
                AfterApplicationCleanoutMethod = blendField.AfterApplicationCleanoutMethod,
                TargetPest = blendTicket.TargetPest,
                FieldUUID = blendField.Field?.Uuid,
            };
        }
    }
}
