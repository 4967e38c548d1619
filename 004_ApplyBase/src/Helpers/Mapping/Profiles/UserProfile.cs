namespace Apply.Base.Helpers.Mapping.Profiles
{
    using System.Collections.Generic;

    using Apply.Core.Entities;
    using Apply.Core.Models;
    using AutoMapper;
    using Newtonsoft.Json.Linq;

    public class UserProfile : Profile
    {
        public UserProfile()
        {
            // The user info claim "features" holds one string, or an array when the user has several.
            CreateMap<UserModel, UserEntity>()
                .ForMember(x => x.Features, y => y.MapFrom((z, _) => z.Features is JArray features
                    ? features.ToObject<List<string>>()
                    : z.Features == null ? null : new List<string> { z.Features.ToString() }));
        }
    }
}
