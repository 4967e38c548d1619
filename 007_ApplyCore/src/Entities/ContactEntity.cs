/*
 * Holds a single contact's name, relationship and phone number, and packs one to four contacts
 * into fixed numbered slots.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class ContactEntity
    {
        public string Name { get; set; }
        public string Relationship { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class ContactGroupEntity
    {
        /// <summary>
        /// Copies the list into Contact1 to Contact4 in order. For example, 2 contacts fill
        /// Contact1 and Contact2 and leave the other two slots null. A null list throws
        /// NullReferenceException, and an empty list or more than 4 contacts throws
        /// ArgumentException.
        /// </summary>
        public ContactGroupEntity(IReadOnlyList<ContactEntity> contacts)
        {
            if (contacts == null) throw new NullReferenceException("contacts cant be null");
            if (contacts.Count > 4 || contacts.Count == 0) throw new ArgumentException("Count should be between 0 and 4.");

            Contact1 = contacts[0];
            if (contacts.Count > 1) Contact2 = contacts[1];
            if (contacts.Count > 2) Contact3 = contacts[2];
            if (contacts.Count > 3) Contact4 = contacts[3];
        }

        public ContactEntity Contact1 { get; set; }
        public ContactEntity Contact2 { get; set; }
        public ContactEntity Contact3 { get; set; }
        public ContactEntity Contact4 { get; set; }
    }
}
