/*
 * Registers a name-for-name AutoMapper map from IoTCredentialModel to IoTCredentialEntity, with no
 * custom member rules.
 */
using Apply.Core.Entities;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class CredentialMappingProfile : Profile
    {
        public CredentialMappingProfile()
        {
            CreateMap<IoTCredentialModel, IoTCredentialEntity>();
        }
    }
}
