/*
 * Copies a contact model's phone number, relationship and name into a new ContactEntity; a null
 * contact throws NullReferenceException.
 */
using Apply.Core.Entities;
using Apply.Core.Models;

namespace Apply.Base.Helpers.Mapping
{
    public static class ContactMappingHelper
    {
        public static ContactEntity Convert(ContactModel contact)
        {
            return new ContactEntity
            {
                PhoneNumber = contact.PhoneNumber,
                Relationship = contact.Relationship,
                Name = contact.Name
            };
        }
    }
}
