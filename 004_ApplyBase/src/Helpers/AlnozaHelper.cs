/*
 * Builds an AlnozaCustomParam from a user and a login. The user's members picked by public,
 * instance and declared-only binding flags become string attributes. The login email, the app
 * version and the platform are added to them. GetCustomParam is the entry point. AddOrUpdatePage
 * then sets or overwrites the Page entry on that result and returns the same object, so the calls
 * can be chained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Apply.Base.Helpers.Extensions;
using Apply.Core.Entities;
using Apply.Core.Models;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Apply.Base.Helpers
{
    public static class AlnozaHelper
    {
        private static IDictionary<string, string> GetUserAttributes(UserEntity user, LoginEntity login)
        {
            if (user == null)
                throw new ArgumentNullException(nameof(user));

            if (login == null)
                throw new ArgumentNullException(nameof(login));

            if (String.IsNullOrWhiteSpace(login.Email))
                throw new ArgumentNullException(nameof(login.Email));

            var attributes = user.ToDictionary(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);

            // IDictionary.Add does not replace, so a user member already named Email makes this
            // throw an ArgumentException.
            attributes.Add(nameof(login.Email), login.Email);

            return attributes;
        }
        
        private static AlnozaCustomParam GetAlnozaCustomParamModel(IDictionary<string, string> parameters)
        {
            return new AlnozaCustomParam(parameters);
        }

        private static IDictionary<string, string> GetCustomAttributes(UserEntity user, LoginEntity login)
        {
            var attributes = GetUserAttributes(user, login);
            // When the platform is unknown, Version is empty and Platform holds the text of
            // DevicePlatform.Unknown.
            if (DeviceInfo.Platform == DevicePlatform.Unknown)
            {
                attributes.Add("Version", string.Empty);
                attributes.Add("Platform", DevicePlatform.Unknown.ToString());
            }
            else
            {
                attributes.Add("Version", AppInfo.VersionString);
                attributes.Add("Platform", Device.RuntimePlatform);
            }

            return attributes;
        }

        public static AlnozaCustomParam GetCustomParam(UserEntity user, LoginEntity login)
        {
            return GetAlnozaCustomParamModel(GetCustomAttributes(user, login));
        }

        public static AlnozaCustomParam AddOrUpdatePage(this AlnozaCustomParam customParam, string pageName)
        {
            // A null param or a null dictionary is returned unchanged, and the page is not
            // recorded.
            if (customParam?.ParameterDictionary == null)
                return customParam;

            customParam.ParameterDictionary.AddOrReplace("Page", pageName);
            return customParam;
        }
    }
}
