/*
 * Carries the fields of one audit event as plain strings, ready for display. ToString joins them
 * into one line in a fixed order, beginning with the approval and the action type.
 */
namespace PCEHR.Adaptor
{
    /// <summary>
    /// One audit event of a record's audit view, as display text.
    /// </summary>
    public class AuditInfoDetail
    {
        public string AccessConditions { get; set; }
        public string AccessConditionAccessLevel { get; set; }
        public string AccessConditionAccessPermission { get; set; }
        public string AccessedEntity { get; set; }
        public string AccessedEntitySubject { get; set; }
        public string ParticipantActionType { get; set; }
        public string ParticipantActionAproval { get; set; }
        public string ParticipantDetails { get; set; }
        public string ParticipantDetailsProvider { get; set; }
        public string ParticipantUser { get; set; }

        public override string ToString()
        {
            // Null fields are joined as empty strings, so each line always has ten fields and nine
            // separators, for example "x |  | y | ...".
            return string.Join(" | ", ParticipantActionAproval, ParticipantActionType, AccessedEntity, AccessedEntitySubject, AccessConditions,
                AccessConditionAccessLevel, AccessConditionAccessPermission, ParticipantDetails, ParticipantDetailsProvider, ParticipantUser);
        }
    }
}
