/*
 * A user with a database id, a company Guid and a list of feature names added to the base name and
 * id.
 */
using System;
using System.Collections.Generic;

namespace Apply.Core.Entities
{
    public class UserEntity : UserEntityBase
    {
        public string DatabaseId { get; set; }

        public Guid CompanyId { get; set; }

        public IList<string> Features { get; set; }
    }
}
