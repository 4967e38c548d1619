/*
 * Unit tests of core types that need no server or app. They cover the visibility entity's
 * cascading setters and its loading, and the indexed query strings EncodedUriBuilder makes from
 * request lists. They also check the single Reset that ObservableCollectionFast raises per bulk
 * change, the JSON converters for completion times and crop colours, and the drift-watch expiry
 * text. Each test builds its objects directly and checks the values or events they produce.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Enumerations;
using Apply.Core.Models;
using Apply.Core.Models.RequestModels;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Apply.Tests
{
    public class ConditionsVisibilityTests
    {
        [Fact]
        public void SettersCascadeIntoTheirDependentFields()
        {
            var conditions = new ConditionsVisibilityEntity();

            // Hiding the wind meter also hides its meter brand; each parent setter below likewise
            // clears its dependent fields.
            conditions.IsWindMeterVisible = false;
            Assert.False(conditions.IsMeterBrandVisible);

            conditions.IsGrowerNotifiedVisible = false;
            Assert.False(conditions.IsGrowerContactedVisible);
            Assert.False(conditions.IsGrowerNotifiedDateVisible);
            Assert.False(conditions.IsGrowerNotifiedTimeVisible);

            conditions.IsProductRemainingVisible = false;
            Assert.False(conditions.IsProductRemainingReasonVisible);

            // The reason is never shown without the field it explains.
            conditions.IsProductRemainingReasonVisible = true;
            Assert.True(conditions.IsProductRemainingVisible);
        }

        [Fact]
        public void LoadKeepsTheSavedValuesOverTheCascades()
        {
            // The three false setters cascade first, and the two later true setters then override
            // the cascaded dependents, leaving parents hidden with dependents shown.
            var saved = new ConditionsVisibilityEntity
            {
                IsWindMeterVisible = false,
                IsGrowerNotifiedVisible = false,
                IsProductRemainingVisible = false
            };
            saved.IsMeterBrandVisible = true;
            saved.IsGrowerNotifiedDateVisible = true;
            saved.IsRinseVisible = false;
            var conditions = new ConditionsVisibilityEntity();

            // Load must copy each value as saved rather than replay the cascades, so the meter
            // brand and notified date stay visible under hidden parents.
            conditions.LoadConditionsVisibility(saved);

            Assert.False(conditions.IsWindMeterVisible);
            Assert.True(conditions.IsMeterBrandVisible);
            Assert.False(conditions.IsGrowerNotifiedVisible);
            Assert.True(conditions.IsGrowerNotifiedDateVisible);
            Assert.False(conditions.IsGrowerContactedVisible);
            Assert.False(conditions.IsProductRemainingVisible);
            Assert.False(conditions.IsProductRemainingReasonVisible);
            Assert.False(conditions.IsRinseVisible);

            // A null source changes nothing; the values loaded before stay.
            conditions.LoadConditionsVisibility(null);
            Assert.False(conditions.IsRinseVisible);
        }

        [Fact]
        public void ToggleCommandsFlipTheirSectionAndNotify()
        {
            var conditions = new ConditionsVisibilityEntity();
            var changed = new List<string>();
            conditions.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);

            // The toggle flips the vehicle stack from its default true to false, raises
            // PropertyChanged for it and leaves the other sections alone.
            conditions.ToggleVehicleStackCommand.Execute(null);

            Assert.False(conditions.IsVehicleStackVisible);
            Assert.Contains(nameof(ConditionsVisibilityEntity.IsVehicleStackVisible), changed);
            Assert.True(conditions.IsEndOfJobStackVisible);
        }
    }

    public class EncodedUriBuilderTests
    {
        [Fact]
        public void JoinsEachRequestUnderItsIndex()
        {
            // A null entry is skipped but keeps its slot, so the third request is written as
            // request[2], not request[1].
            var query = new EncodedUriBuilder<ProductSearchRequestModel>(new[]
            {
                new ProductSearchRequestModel { DepartmentId = "D1", ProductId = "P1" },
                null,
                new ProductSearchRequestModel { DepartmentId = "D3", ProductId = "P3" }
            }).Build();

            Assert.Equal("request[0].DepartmentId=D1&request[0].ProductId=P1" +
                         "&request[2].DepartmentId=D3&request[2].ProductId=P3", query);
            // An empty list builds null rather than an empty string.
            Assert.Null(new EncodedUriBuilder<ProductSearchRequestModel>(new ProductSearchRequestModel[0]).Build());
        }

        [Fact]
        public void AddsTheShipToBlockOnlyWithAnAddress()
        {
            var field = Guid.NewGuid();
            var requests = new[]
            {
                new GeoLocationRequestModel { FieldUUID = field, CustomerId = "C1", LocationId = "L1" },
                new GeoLocationRequestModel
                {
                    CustomerId = "C2",
                    CustomerShipToAddress = new CustomerAddressRequestModel { Address = "1 Main St", CustomerId = "C2", AddressType = AddressType.ShipTo }
                }
            };

            // Every scalar property is written for each request, empty when unset, while the
            // ship-to block appears only for the request with an address, under the
            // CustomerShipToAddresses prefix, with the space escaped as %20.
            var query = new EncodedUriBuilder<GeoLocationRequestModel>(requests).Build();

            Assert.Equal($"request[0].FieldUUID={field}&request[0].CustomerId=C1&request[0].LocationId=L1" +
                         "&request[1].FieldUUID=&request[1].CustomerId=C2&request[1].LocationId=" +
                         "&request[1].CustomerShipToAddresses.Address=1%20Main%20St" +
                         "&request[1].CustomerShipToAddresses.CustomerId=C2" +
                         "&request[1].CustomerShipToAddresses.AddressType=ShipTo", query);
        }
    }

    public class ObservableCollectionFastTests
    {
        [Fact]
        public void AddRangeRaisesOneReset()
        {
            // Three added items give one Reset rather than three Adds, AddRange(null) raises
            // nothing, and Reset replaces all contents with one more Reset.
            var collection = new ObservableCollectionFast<int>(new[] { 1 });
            var events = new List<NotifyCollectionChangedAction>();
            collection.CollectionChanged += (sender, args) => events.Add(args.Action);

            collection.AddRange(new[] { 2, 3, 4 });
            collection.AddRange(null);
            collection.Reset(new[] { 9 });

            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset, NotifyCollectionChangedAction.Reset }, events);
            Assert.Equal(new[] { 9 }, collection);
        }
    }

    public class ConverterTests
    {
        [Fact]
        public void CompletionTimesAreReadAndWrittenAsLocalTime()
        {
            // A date without an offset keeps its clock reading and is marked Local; a time ending
            // in Z is converted from UTC to local time.
            var field = JsonConvert.DeserializeObject<BlendFieldModel>(
                "{\"completedDate\":\"2020-05-01T13:45:00\",\"completedTime\":\"2020-05-01T10:00:00Z\"}");

            Assert.Equal(new DateTime(2020, 5, 1, 13, 45, 0), field.CompletedDate);
            Assert.Equal(DateTimeKind.Local, field.CompletedDate.Value.Kind);
            Assert.Equal(new DateTime(2020, 5, 1, 10, 0, 0, DateTimeKind.Utc).ToLocalTime(), field.CompletedTime);

            // On writing, the date goes out without an offset and an unset completion time is
            // still written, as null.
            var json = JsonConvert.SerializeObject(new BlendJobUpdateRequestModel { CompletedDate = new DateTime(2021, 2, 3, 4, 5, 6) });
            Assert.Contains("\"completedDate\":\"2021-02-03T04:05:06\",\"completedTime\":null", json);

            var delivery = JsonConvert.DeserializeObject<DeliveryTicketModel>("{\"completedDate\":null,\"completedTime\":\"\"}");
            Assert.Null(delivery.CompletedDate);
            Assert.Null(delivery.CompletedTime);
        }

        [Fact]
        public void CropColorIsAHexString()
        {
            // Six hex digits read as opaque: FF, 80 and 00 give red 255, green 128 and blue 0,
            // with alpha 255.
            var ticket = JsonConvert.DeserializeObject<BlendTicketModel>("{\"cropColor\":\"#FF8000\"}");
            Assert.Equal(Color.FromArgb(255, 255, 128, 0), ticket.CropColor);

            ticket.CropColor = Color.FromArgb(128, 0, 16, 255);
            // Writing puts alpha first in eight digits: 128 is 80, then 00, 10 for 16 and FF for
            // 255.
            Assert.Equal("#800010FF", (string)JObject.Parse(JsonConvert.SerializeObject(ticket))["cropColor"]);

            Assert.Null(JsonConvert.DeserializeObject<BlendTicketModel>("{\"cropColor\":null}").CropColor);
        }
    }
}

namespace Apply.Tests
{
    public class DriftWatchTests
    {
        [Fact]
        public void ExpiryTextShowsTheDateOnlyWhenThereIsOne()
        {
            // With no expiration date the text is empty rather than the label with a blank.
            var area = new DriftWatchEntity();
            Assert.Equal(string.Empty, area.ExpiryDateText);

            area.ExpirationDate = new DateTime(2027, 3, 9);
            // A date is formatted month/day/year with two-digit month and day, then put into the
            // Expires resource string.
            Assert.Equal(string.Format(Apply.Core.Resources.LabelsAndPlaceHolders.Expires, "03/09/2027"), area.ExpiryDateText);
        }
    }
}
