/*
 * Identifies a blend job by ticket number and field id, and joins the two into one job id string.
 */
using Apply.Core.Entities.Interfaces;
using System;

namespace Apply.Core.Entities
{
    public class BlendJobBaseEntity : IBlendJobBaseEntity
    {
        //job id properties

        public int UniqueId
        {
            get; set;
        }

        public Guid? FieldUUID
        {
            get; set;
        }

        public int TicketNumber
        {
            get; set;
        }

        /// <summary>
        ///     TicketNumber-FieldUUID
        /// </summary>
        public string JobId
        {
            // With TicketNumber 42 and a null FieldUUID this returns "42-"; when the field id is
            // set, the Guid follows the dash in hyphenated form.
            get
            {
                return string.Format("{0}-{1}", TicketNumber, FieldUUID);
            }
        }

    }
}
