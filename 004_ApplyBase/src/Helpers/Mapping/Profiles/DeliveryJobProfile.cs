/*
 * Registers a map from DeliveryJobEntity to itself, so AutoMapper can copy one job's matching
 * members onto another instance or into a new one.
 */
using Apply.Core.Entities;
using AutoMapper;

namespace Apply.Base.Helpers.Mapping.Profiles
{
    public class DeliveryJobProfile : Profile
    {
        public DeliveryJobProfile()
        {
            SelfMapDeliveryJob();
        }

        private void SelfMapDeliveryJob()
        {
            CreateMap<DeliveryJobEntity, DeliveryJobEntity>();
        }
    }
}
