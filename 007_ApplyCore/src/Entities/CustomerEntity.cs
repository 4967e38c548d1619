/*
 * Data holder for a customer: a string Id plus a separate Guid, first and last name, phone,
 * salesperson name and a sequence of contacts.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class CustomerEntity
    {
        public string Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public Guid Guid { get; set; }

        public IEnumerable<ContactEntity> Contacts { get; set; }

        public string PhoneNumber { get; set; }

        public string SalesPersonFullName { get; set; }
    }
}
