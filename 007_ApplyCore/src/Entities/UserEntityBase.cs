/*
 * Minimal user identity: a display name and a Guid id.
 */
using System;

namespace Apply.Core.Entities
{
    public class UserEntityBase
    {
        public string Name { get; set; }

        public Guid Id { get; set; }
    }
}
