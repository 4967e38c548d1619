/*
 * Builds a LoginEntity from a login response, taking the email from the caller.
 */
namespace Apply.Base.Helpers.Mapping
{
    using Apply.Core.Entities;
    using Apply.Core.Models;
    using System;
    public static class UserMappingHelper
    {
        public static LoginEntity Convert(LoginModel loginEntity, string email)
        {
            // Expiry is local time at the call plus ExpiresIn seconds; for example, 3600 gives one
            // hour from now.
            return loginEntity == null ? null : new LoginEntity
            {
                Token = loginEntity.AccessToken,
                Email = email,
                ExpirationDateTime = DateTime.Now.AddSeconds(loginEntity.ExpiresIn)
            };
        }
    }
}
