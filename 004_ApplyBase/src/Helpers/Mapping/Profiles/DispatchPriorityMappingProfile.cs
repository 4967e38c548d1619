/*
 * Registers a plain, name-matched AutoMapper map from DispatchPriorityModel to
 * DispatchPriorityEntity, without custom member rules.
 */
using Apply.Core.Entities;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class DispatchPriorityMappingProfile : Profile
    {
        public DispatchPriorityMappingProfile()
        {
            CreateMap<DispatchPriorityModel, DispatchPriorityEntity>();
        }
    }
}
