// Stand-in for the NEHTA vendor library's registerPCEHR client, written from the module's callers:
// creates an individual's record in the local record store (by the IHI in the header, or from the
// demographics with a newly assigned IHI) and keeps consents, representative and IVC channel.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Linq;
using Nehta.VendorLibrary.PCEHR.PCEHRProfile;
using Nehta.VendorLibrary.PCEHR.RegisterPCEHR;
using RegisterError = Nehta.VendorLibrary.PCEHR.RegisterPCEHR.StandardErrorType;

namespace Nehta.VendorLibrary.PCEHR
{
    public class RegisterPCEHRClient
    {
        static readonly Random Random = new Random();
        readonly Uri endpoint;

        /// <summary>
        /// Both certificates are ignored here, unlike the vendor library, which signs requests with
        /// the first and uses the second for the TLS connection.
        /// </summary>
        public RegisterPCEHRClient(Uri endpointUri, X509Certificate2 signingCertificate, X509Certificate2 tlsCertificate)
        {
            endpoint = endpointUri;
            SoapMessages = new SoapMessages();
        }

        public SoapMessages SoapMessages { get; private set; }

        // Faults PCEHR_ERROR_9008 where the individual already has a record.
        public registerPCEHRResponse RegisterPCEHR(CommonPcehrHeader header, registerPCEHR request)
        {
            PcehrCall call = new PcehrCall(endpoint, "registerPCEHR", SoapMessages, header, request,
                PcehrCall.Faults((code, text) => new RegisterError { errorCode = code, message = text }));
            call.RequireStore();
            registerPCEHRIndividualDemographics person = request.individual == null ? null : request.individual.demographics;
            string ihi = call.Header.IhiNumber;
            if (string.IsNullOrEmpty(ihi))
            {
                if (person == null || person.name == null)
                    throw call.Fault("PCEHR_ERROR_0007", "Invalid IHI.");
                if (FindByDemographics(call.Store, person))
                    throw call.Fault("PCEHR_ERROR_9008", "Individual PCEHR already exists.");
                ihi = NewIhi(call);
            }
            else if (File.Exists(call.RecordPath(ihi)))
            {
                throw call.Fault("PCEHR_ERROR_9008", "Individual PCEHR already exists.");
            }

            registerPCEHRAssertions assertions = request.assertions ?? new registerPCEHRAssertions();
            registerPCEHRResponseIvcDetails ivc = new registerPCEHRResponseIvcDetails { code = NewIvcCode(), expiryDate = DateTime.Today.AddDays(90) };
            XElement record = new XElement("individual", new XAttribute("ihi", ihi), new XAttribute("accessCode", string.Empty));
            if (person != null)
                record.Add(Demographics("demographics", person.name, person.dateOfBirth, person.sex, person.medicareCardNumber, null));
            if (assertions.documentConsent != null)
            {
                foreach (registerPCEHRAssertionsDocument consent in assertions.documentConsent.Where(c => c != null))
                    record.Add(new XElement("consent", new XAttribute("type", consent.type), new XAttribute("status", consent.status)));
            }
            if (request.representative != null)
            {
                registerPCEHRRepresentativeDemographics rep = request.representative.demographics;
                XElement representative = rep == null ? new XElement("representative")
                                                      : Demographics("representative", rep.name, rep.dateOfBirth, rep.sex, rep.medicareCardNumber, rep.dvaFileNumber);
                representative.SetAttributeValue("ihiNumber", request.representative.ihiNumber ?? string.Empty);
                representative.SetAttributeValue("declaration", assertions.representativeDeclaration);
                record.Add(representative);
            }
            registerPCEHRAssertionsIvcCorrespondence channel = assertions.ivcCorrespondence;
            record.Add(new XElement("ivc",
                new XAttribute("channel", channel == null ? string.Empty : channel.channel.ToString()),
                new XAttribute("emailAddress", channel == null || channel.contactDetails == null ? string.Empty : channel.contactDetails.emailAddress ?? string.Empty),
                new XAttribute("mobilePhoneNumber", channel == null || channel.contactDetails == null ? string.Empty : channel.contactDetails.mobilePhoneNumber ?? string.Empty),
                new XAttribute("code", ivc.code),
                new XAttribute("expiryDate", ivc.expiryDate.ToString("yyyy-MM-dd"))));
            if (assertions.identity != null)
            {
                record.Add(new XElement("identity",
                    new XAttribute("evidenceOfIdentity", assertions.identity.evidenceOfIdentity == null ? string.Empty : assertions.identity.evidenceOfIdentity.type.ToString()),
                    new XAttribute("indigenousStatus", assertions.identity.indigenousStatus)));
            }
            call.CreateRecord(ihi, record);
            call.Audit("Register", "PCEHR Record", ihi, "Create", "Granted", "General");
            call.SaveRecord();
            return call.Answer(new registerPCEHRResponse
            {
                responseStatus = new responseStatusType { code = PcehrCall.Success, description = "SUCCESS", details = "IHI " + ihi },
                ivcDetails = ivc
            });
        }

        static XElement Demographics(string element, nameTypeSupp name, DateTime dateOfBirth, sex sex, string medicare, string dva)
        {
            XElement result = new XElement(element,
                new XAttribute("familyName", name == null ? string.Empty : name.familyName ?? string.Empty),
                new XAttribute("givenName", name == null || name.givenName == null ? string.Empty : string.Join(" ", name.givenName)),
                new XAttribute("dateOfBirth", dateOfBirth.ToString("yyyy-MM-dd")),
                new XAttribute("sex", sex),
                new XAttribute("medicareCardNumber", medicare ?? string.Empty));
            if (dva != null)
                result.SetAttributeValue("dvaFileNumber", dva);
            return result;
        }

        // The same family name, given name and date of birth as a record's demographics.
        static bool FindByDemographics(string store, registerPCEHRIndividualDemographics person)
        {
            string folder = Path.Combine(store, "individuals");
            if (!Directory.Exists(folder))
                return false;
            string given = person.name.givenName == null ? string.Empty : string.Join(" ", person.name.givenName);
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                XElement demographics = XDocument.Load(file).Root.Element("demographics");
                if (demographics != null
                    && string.Equals(PcehrCall.Attr(demographics, "familyName"), person.name.familyName ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(PcehrCall.Attr(demographics, "givenName"), given, StringComparison.OrdinalIgnoreCase)
                    && PcehrCall.Attr(demographics, "dateOfBirth") == person.dateOfBirth.ToString("yyyy-MM-dd"))
                    return true;
            }
            return false;
        }

        // A free 16-digit IHI (800360...) with its Luhn check digit.
        static string NewIhi(PcehrCall call)
        {
            while (true)
            {
                string body;
                lock (Random)
                    body = "8003608" + Random.Next(0, 100000000).ToString("D8");
                int sum = 0;
                for (int i = 0; i < body.Length; i++)
                {
                    int digit = body[body.Length - 1 - i] - '0';
                    if (i % 2 == 0)
                        digit = digit * 2 > 9 ? digit * 2 - 9 : digit * 2;
                    sum += digit;
                }
                string ihi = body + (10 - sum % 10) % 10;
                if (!File.Exists(call.RecordPath(ihi)))
                    return ihi;
            }
        }

        static string NewIvcCode()
        {
            const string chars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            char[] code = new char[8];
            lock (Random)
            {
                for (int i = 0; i < code.Length; i++)
                    code[i] = chars[Random.Next(chars.Length)];
            }
            return new string(code);
        }
    }
}
