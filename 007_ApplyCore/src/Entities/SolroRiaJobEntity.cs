/*
 * Extends BlendJobEntity with a document id and implements ILiteDbModel. It also adds JSON-mapped
 * assignment details, a dispatch priority number, a work type and a reassignable flag.
 */
using System;
using Apply.Core.Models.Database.Interfaces;

namespace Apply.Core.Entities
{
    public class SolroRiaJobEntity : BlendJobEntity, ILiteDbModel
    {
        #region Database properties

        public Guid DocumentId { get; set; }

        #endregion

        #region JSON properties

        public JobAssignmentEntity JobAssignment { get; set; }

        public int DispatchPriorityNumber { get; set; }

        public string TypeOfWork { get; set; }

        public bool IsReassignable { get; set; }

        #endregion
    }
}
