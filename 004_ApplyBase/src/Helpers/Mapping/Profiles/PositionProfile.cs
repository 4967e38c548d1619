/*
 * Maps positions by member name. PointModel converts to PositionEntity and back, while MapPoint
 * converts only one way, into PositionEntity.
 */
using Apply.Base.CustomRenderer.Models;
using Apply.Core.Entities;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class PositionProfile : Profile
    {
        public PositionProfile()
        {
            CreateMap<PointModel, PositionEntity>();
            CreateMap<PositionEntity, PointModel>();
            CreateMap<MapPoint, PositionEntity>();
        }
    }
}
