/*
 * Extends CustomerBaseModel with a customer's full record. It adds address lines, location and
 * salesperson, notes, pricing and tax flags, phone numbers, four balance figures and a contact
 * list. Members inherited from the base class are serialized alongside these, and every property
 * here is bound to its JSON key by JsonProperty.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Apply.Core.Models
{
    public class CustomerModel : CustomerBaseModel    
    {
        [JsonProperty("inactive")]
        public bool Inactive { get; set; }

        [JsonProperty("address1")]
        public string Address1 { get; set; }

        [JsonProperty("address2")]
        public string Address2 { get; set; }

        [JsonProperty("address3")]
        public string Address3 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("locationId")]
        public string LocationId { get; set; }

        [JsonProperty("salespersonId")]
        public string SalespersonId { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        [JsonProperty("priceLevel")]
        public int PriceLevel { get; set; }

        /// <summary>
        /// Birthday is non-nullable, so an absent key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("birthday")]
        public DateTime Birthday { get; set; }

        [JsonProperty("salesTaxable")]
        public bool SalesTaxable { get; set; }

        [JsonProperty("patronActive")]
        public bool PatronActive { get; set; }

        [JsonProperty("phoneNumber")]
        public string PhoneNumber { get; set; }

        [JsonProperty("faxNumber")]
        public string FaxNumber { get; set; }

        /// <summary>
        /// The balances are doubles, so amounts are held in binary floating point rather than
        /// decimal, and arithmetic on them may not keep exact cents.
        /// </summary>
        [JsonProperty("regularBalance")]
        public double RegularBalance { get; set; }

        [JsonProperty("unappliedCashBalance")]
        public double UnappliedCashBalance { get; set; }

        [JsonProperty("prepayBalance")]
        public double PrepayBalance { get; set; }

        [JsonProperty("budgetBalance")]
        public double BudgetBalance { get; set; }

        /// <summary>
        /// Contacts stays null when the key is missing.
        /// </summary>
        [JsonProperty("contacts")]
        public IList<ContactModel> Contacts { get; set; }

        [JsonProperty("salesPersonFullName")]
        public string SalesPersonFullName { get; set; }
    }
}
