/*
 * Holds what an applicator may do, and derives its kind from the id and its loaded-ticket edit
 * right from two flags.
 */
using System;
using Apply.Core.Enumerations;

namespace Apply.Core.Entities
{
	public class ApplicatorPermissionEntity
	{
		public Guid? Id
		{
			get; set;
		}

		/// <summary>
		/// Only a non-null, non-empty Id yields Sky; null or Guid.Empty yields Legacy.
		/// </summary>
		public ApplicatorType ApplicatorType => Id.HasValue && Id != Guid.Empty
			? ApplicatorType.Sky
			: ApplicatorType.Legacy;

		public bool CanEditTicket
		{
			get; set;
		}

		public bool CanRecordConditions
		{
			get; set;
		}

		public bool CanUpdateInventory
		{
			get; set;
		}

        /// <summary>
        /// True only when CanEditTicket and CanUpdateInventory are both set.
        /// </summary>
        public bool CanEditLoadedTicket => CanEditTicket && CanUpdateInventory;

		public string Name
		{
			get; set;
		}

		public VehicleEntity Vehicle
		{
			get; set;
		}
	}
}
