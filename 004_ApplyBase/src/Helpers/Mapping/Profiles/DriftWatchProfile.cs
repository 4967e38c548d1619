/*
 * Maps DriftWatchModel to DriftWatchEntity by member name. The nested contact map lets contact
 * members inside the model convert to contact entities.
 */
using Apply.Core.Entities;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class DriftWatchProfile : Profile
    {
        public DriftWatchProfile()
        {
            CreateMap<DriftWatchModel.DriftWatchContactModel, DriftWatchEntity.DriftWatchContactEntity>();
            CreateMap<DriftWatchModel, DriftWatchEntity>();
        }
    }
}
