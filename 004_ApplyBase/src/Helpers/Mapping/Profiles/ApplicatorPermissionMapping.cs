/*
 * AutoMapper profile that maps applicator permission models to entities. It turns the model's list
 * of permission strings into boolean flags and maps the nested vehicle through the
 * VehicleModel-to-VehicleEntity map registered alongside it.
 */
namespace Apply.Base.Helpers.Mapping.Profiles
{
    using System.Linq;

    using Apply.Core.Entities;
    using Apply.Core.Models;
    using AutoMapper;

    public class ApplicatorPermissionMapping : Profile
    {
        public ApplicatorPermissionMapping()
        {
            // CanRecordConditions is driven by the "requireConditions" key. CanEditLoadedTicket is
            // excluded from mapping, so it keeps whatever the entity gives it.
            CreateMap<ApplicatorPermissionModel, ApplicatorPermissionEntity>()
                .ForMember(x => x.Id, y => y.MapFrom(z => z.ApplicatorId))
                .ForMember(x => x.Name, y => y.MapFrom(z => z.Alias))
                .ForMember(x => x.CanEditTicket, y => y.MapFrom(z => GetPermission(z.Permissions, "editTicket")))
                .ForMember(x => x.CanUpdateInventory, y => y.MapFrom(z => GetPermission(z.Permissions, "updateInventory")))
                .ForMember(x => x.CanRecordConditions, y => y.MapFrom(z => GetPermission(z.Permissions, "requireConditions")))
                .ForMember(x => x.CanEditLoadedTicket, y => y.Ignore())
                .ForMember(x => x.Vehicle, y => y.MapFrom(z => z.Vehicle));

            CreateMap<VehicleModel, VehicleEntity>();
        }

        /// <summary>
        /// A missing permission list means no permissions. Otherwise the key must match an entry as
        /// the collection compares strings.
        /// </summary>
        private static bool GetPermission(System.Collections.Generic.ICollection<string> permissions, string key)
        {
            if (permissions == null) return false;

            return permissions.Contains(key);
        }
    }
}
