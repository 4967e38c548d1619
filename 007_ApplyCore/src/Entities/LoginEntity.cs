/*
 * Holds a signed-in email, its token and when that token expires.
 */
using System;
namespace Apply.Core.Entities
{
    public class LoginEntity
    {
        public string Email { get; set; }

        public string Token { get; set; }

        public DateTime ExpirationDateTime { get; set; }
    }
}
