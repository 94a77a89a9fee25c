// Stand-in for the NEHTA vendor library (PCEHR client types), written from the module's callers.
using System;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR.GetAuditView
{
    // The calls made on a record between two dates, one event trail each.
    public class getAuditViewResponse
    {
        public responseStatusType responseStatus { get; set; }
        public getAuditViewResponseEventTrail[] auditView { get; set; }
    }

    public class getAuditViewResponseEventTrail
    {
        public getAuditViewResponseEventTrailAuditEvent auditEvent { get; set; }
    }

    public class getAuditViewResponseEventTrailAuditEvent
    {
        public getAuditViewResponseEventTrailAuditEventAccessConditions accessConditions { get; set; }
        public getAuditViewResponseEventTrailAuditEventAccessedEntity accessedEntity { get; set; }
        public getAuditViewResponseEventTrailAuditEventParticipantAction participantAction { get; set; }
        public getAuditViewResponseEventTrailAuditEventParticipantDetails participantDetails { get; set; }
    }

    public class getAuditViewResponseEventTrailAuditEventAccessConditions
    {
        public string accessConditions { get; set; }
        public string accessLevel { get; set; }
        public string accessPermission { get; set; }
    }

    public class getAuditViewResponseEventTrailAuditEventAccessedEntity
    {
        public string ihiName { get; set; }
        public string ihiNumber { get; set; }
        public string subjectType { get; set; }
        public string subject { get; set; }
    }

    public class getAuditViewResponseEventTrailAuditEventParticipantAction
    {
        public string actionType { get; set; }
        public DateTime approvalDateTime { get; set; }
        public string approvalName { get; set; }
        public string approvalRole { get; set; }
    }

    public class getAuditViewResponseEventTrailAuditEventParticipantDetails
    {
        public string participatingHPIO { get; set; }
        public string participatingHPIOName { get; set; }
        public string providerID { get; set; }
        public string providerName { get; set; }
        public string userID { get; set; }
        public string userName { get; set; }
    }
}
