/*
 * Registers a map from JobDetailEntity to itself, so AutoMapper can copy one detail's matching
 * members onto another instance or into a new one.
 */
using Apply.Core.Entities;
using Apply.Core.Models;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class JobDetailProfile : Profile
    {
        public JobDetailProfile()
        {
            SelfMapJobDetail();
        }

        private void SelfMapJobDetail()
        {
            CreateMap<JobDetailEntity, JobDetailEntity>();
        }

    }
}
