// Stand-in for the NEHTA vendor library's getAuditView client, written from the module's callers:
// answers the calls made on a record (its audit trail in the local record store) between two dates.
using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Nehta.VendorLibrary.PCEHR.GetAuditView;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;

namespace Nehta.VendorLibrary.PCEHR
{
    public class GetAuditViewClient
    {
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored in this stub, unlike the vendor library, which signs each
        /// SOAP request with the signing certificate and uses the TLS certificate as the client
        /// certificate when connecting to the endpoint.
        /// </summary>
        public GetAuditViewClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // A dateTo without a time of day takes in that whole day.
        public getAuditViewResponse GetAuditView(CommonPcehrHeader header, getAuditView request)
        {
            PcehrCall call = new PcehrCall(endpoint, "getAuditView", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new StandardErrorType { errorCode = code, message = text }));
            call.Guard();
            DateTime to = request.dateTo.TimeOfDay == TimeSpan.Zero ? request.dateTo.AddDays(1).AddTicks(-1) : request.dateTo;
            XElement person = call.Record.Root.Element("demographics");
            string ihiName = (PcehrCall.Attr(person, "givenName") + " " + PcehrCall.Attr(person, "familyName")).Trim();
            getAuditViewResponseEventTrail[] trail = call.Record.Root.Elements("audit")
                .Select(e => new { Entry = e, Date = ParseDate(PcehrCall.Attr(e, "date")) })
                .Where(e => e.Date >= request.dateFrom && e.Date <= to)
                .Select(e => new getAuditViewResponseEventTrail { auditEvent = ToEvent(e.Entry, e.Date, call.Header.IhiNumber, ihiName) })
                .ToArray();
            call.Audit("View audit", "Audit View", string.Empty, "Read");
            call.SaveRecord();
            return call.Answer(new getAuditViewResponse
            {
                responseStatus = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS", details = trail.Length + " audit events" },
                auditView = trail
            });
        }

        static DateTime ParseDate(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date) ? date : DateTime.MinValue;
        }

        static getAuditViewResponseEventTrailAuditEvent ToEvent(XElement entry, DateTime date, string ihi, string ihiName)
        {
            return new getAuditViewResponseEventTrailAuditEvent
            {
                accessConditions = new getAuditViewResponseEventTrailAuditEventAccessConditions
                {
                    accessConditions = PcehrCall.Attr(entry, "accessConditions"),
                    accessLevel = PcehrCall.Attr(entry, "accessLevel"),
                    accessPermission = PcehrCall.Attr(entry, "accessPermission")
                },
                accessedEntity = new getAuditViewResponseEventTrailAuditEventAccessedEntity
                {
                    ihiName = ihiName,
                    ihiNumber = ihi,
                    subjectType = PcehrCall.Attr(entry, "subjectType"),
                    subject = PcehrCall.Attr(entry, "subject")
                },
                participantAction = new getAuditViewResponseEventTrailAuditEventParticipantAction
                {
                    actionType = PcehrCall.Attr(entry, "action"),
                    approvalDateTime = date,
                    approvalName = PcehrCall.Attr(entry, "userName"),
                    approvalRole = string.Empty
                },
                participantDetails = new getAuditViewResponseEventTrailAuditEventParticipantDetails
                {
                    participatingHPIO = PcehrCall.Attr(entry, "hpio"),
                    participatingHPIOName = PcehrCall.Attr(entry, "organisation"),
                    providerID = PcehrCall.Attr(entry, "hpio"),
                    providerName = PcehrCall.Attr(entry, "organisation"),
                    userID = PcehrCall.Attr(entry, "userId"),
                    userName = PcehrCall.Attr(entry, "userName")
                }
            };
        }
    }
}
