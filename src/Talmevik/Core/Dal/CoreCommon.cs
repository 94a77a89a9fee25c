/*
 * CoreCommon is a process-wide singleton that holds one CoreContext and maps Australian postcodes
 * to their state or territory. The CoreContext is created on the first read of the CoreContext
 * property, and its constructor reads every Patient, Staff and Doctor record of the data file into
 * Contacts. Refresh either leaves a contact as it is or reloads the whole file and copies the
 * matching stored record's values onto the object already in memory.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using Talmevik.EFExtension;

namespace Talmevik.Core.Dal
{
    public class CoreCommon
    {
        private static readonly CoreCommon _instance = new CoreCommon();
        /// <summary>
        /// Stays null, and the file unread, until CoreContext is first read.
        /// </summary>
        private CoreContext _coreContext;

        public static CoreCommon Instance
        {
            get { return _instance; }
        }

        /// <summary>The contacts of the data file, read on first use.</summary>
        public CoreContext CoreContext
        {
            get { return _coreContext ?? (_coreContext = new CoreContext()); }
        }

        /// <summary>
        /// The Australian state or territory of a postcode ("NSW", "VIC", ...); "" when the
        /// postcode is not a known one.
        /// </summary>
        public string GetState(string postcode, string suburb)
        {
            int code;
            // The text is trimmed, so " 3000 " is read as 3000; null or non-numeric text such as
            // "3000A" gives "".
            if (postcode == null || !int.TryParse(postcode.Trim(), out code))
            {
                return string.Empty;
            }
            // Traced: 2600 gives ACT, while 2619 and 2921 fall through to NSW, whose ranges are
            // written around the ACT blocks.
            if ((code >= 200 && code <= 299) || (code >= 2600 && code <= 2618) || (code >= 2900 && code <= 2920))
            {
                return "ACT";
            }
            if ((code >= 1000 && code <= 2599) || (code >= 2619 && code <= 2899) || (code >= 2921 && code <= 2999))
            {
                return "NSW";
            }
            if ((code >= 3000 && code <= 3999) || (code >= 8000 && code <= 8999))
            {
                return "VIC";
            }
            if ((code >= 4000 && code <= 4999) || (code >= 9000 && code <= 9999))
            {
                return "QLD";
            }
            if (code >= 5000 && code <= 5999)
            {
                return "SA";
            }
            if (code >= 6000 && code <= 6999)
            {
                return "WA";
            }
            if (code >= 7000 && code <= 7999)
            {
                return "TAS";
            }
            // "0800" parses to 800 and so gives NT; 1–199, 300–799 and anything from 10000 up give
            // "".
            if (code >= 800 && code <= 999)
            {
                return "NT";
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// The contacts (Patient, Staff and Doctor records) of the data file.
    /// </summary>
    public class CoreContext
    {
        public CoreContext()
        {
            // The whole file is read once here, when the context is created.
            Contacts = new StoreQuery<Contact>(Load());
        }

        public StoreQuery<Contact> Contacts { get; private set; }

        /// <summary>
        /// StoreWins reads the entity's record from the file again and overwrites its values;
        /// ClientWins keeps the values in memory.
        /// </summary>
        public void Refresh(RefreshMode refreshMode, object entity)
        {
            var contact = entity as Contact;
            if (contact == null)
            {
                // Any entity that is not a Contact, not only null, fails here.
                throw new ArgumentNullException("entity");
            }
            // ClientWins returns before the file is read, so it does not check that the contact is
            // still stored; any other mode reloads.
            if (refreshMode == RefreshMode.ClientWins)
            {
                return;
            }
            // Both the GUID and the exact runtime type must match, so a Doctor never takes a Staff
            // record's values. A record stored without a GUID has a key hashed from its text, so
            // after its element is edited the key differs and this lookup fails.
            var stored = Load().FirstOrDefault(c => c.ContactGUID == contact.ContactGUID && c.GetType() == entity.GetType());
            if (stored == null)
            {
                throw new InvalidOperationException(string.Format("The contact {0} is no longer in the data file.", contact.ContactGUID));
            }
            foreach (var property in entity.GetType().GetProperties().Where(p => p.CanWrite))
            {
                // Nested objects and lists are taken over as the freshly loaded instances rather
                // than merged into the existing ones.
                property.SetValue(entity, property.GetValue(stored));
            }
        }

        private static List<Contact> Load()
        {
            var file = ClinicDataStore.Open();
            // Each pass maps one element name to one class, in the order Patient, Staff, Doctor,
            // so a <Staff> element always becomes a Staff and never a Doctor.
            return ClinicDataStore.Read<Contact>(file, null, typeof(Patient))
                .Concat(ClinicDataStore.Read<Contact>(file, null, typeof(Staff)))
                .Concat(ClinicDataStore.Read<Contact>(file, null, typeof(Doctor)))
                .ToList();
        }
    }
}
