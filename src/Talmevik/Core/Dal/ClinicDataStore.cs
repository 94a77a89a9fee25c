/*
 * Loads the clinic's XML data file and maps its elements onto objects by reflection. FilePath
 * resolves the file from an explicit path or the appSetting, and Open loads it afresh on each
 * call. Read<T> picks the root's children by element name and Create builds each one: attributes
 * become property values through Parse and ParseDate, and child elements become nested objects or
 * List<> items by recursion. A key GUID still empty afterwards is derived from a hash of the
 * element. An unknown name or an unreadable value becomes an InvalidDataException naming the file
 * and the element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Talmevik.Core.Dal
{
    /// <summary>
    /// The clinic's data file, the stand-in for its database server. Each record is an element
    /// under the root, named after its class, with its values as attributes and its related
    /// objects as child elements named after the property (a list property holds one child
    /// element an item). Dates are ISO (2024-05-01, 2024-05-01T09:30) or relative to the day the
    /// file is read ("today", "today-30", "today 09:30"). A record without its key GUID (for
    /// example HISTORYGUID, ContactGUID) gets one made from its content.
    /// </summary>
    public static class ClinicDataStore
    {
        /// <summary>The appSetting that holds the file's path, relative to the program's folder.</summary>
        public const string PathSetting = "ClinicDataFile";

        /// <summary>
        /// Set through FilePath's setter; while null the appSetting is read on every access, and
        /// setting null again returns to the appSetting.
        /// </summary>
        private static string _filePath;

        public static string FilePath
        {
            get
            {
                if (_filePath != null)
                {
                    return _filePath;
                }
                var setting = ConfigurationManager.AppSettings[PathSetting];
                if (string.IsNullOrEmpty(setting))
                {
                    throw new ConfigurationErrorsException(string.Format("The appSetting {0} (the clinic's data file) is not set.", PathSetting));
                }
                // Path.Combine returns the setting itself when it is rooted, so an absolute path
                // in the appSetting is used as is.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, setting);
            }
            set { _filePath = value; }
        }

        public static XDocument Open()
        {
            // Nothing is cached: each call rereads the file from disk.
            return XDocument.Load(FilePath);
        }

        /// <summary>The records of the root's elements named element (by default the type's name).</summary>
        public static List<T> Read<T>(XDocument file, string element = null, Type type = null)
        {
            // type lets a subclass be read into a list of its base: Read<Contact>(file, null,
            // typeof(Patient)) reads the <Patient> elements as Patient objects typed Contact.
            type = type ?? typeof(T);
            return file.Root.Elements(element ?? type.Name).Select(e => (T)Create(type, e)).ToList();
        }

        private static object Create(Type type, XElement element)
        {
            // The type needs a public parameterless constructor.
            var item = Activator.CreateInstance(type);
            foreach (var attribute in element.Attributes())
            {
                // Attribute names must match a writable property exactly; the lookup is
                // case-sensitive.
                var property = GetProperty(type, element, attribute.Name.LocalName);
                property.SetValue(item, Parse(attribute.Value, property.PropertyType, element));
            }
            foreach (var child in element.Elements())
            {
                var property = GetProperty(type, element, child.Name.LocalName);
                var propertyType = property.PropertyType;
                // For a List<> property each grandchild becomes one item of the list's element
                // type, whatever the grandchild is named, as in
                // <Relatives><Relative>…</Relative></Relatives>.
                if (propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var list = (IList)Activator.CreateInstance(propertyType);
                    foreach (var entry in child.Elements())
                    {
                        list.Add(Create(propertyType.GetGenericArguments()[0], entry));
                    }
                    property.SetValue(item, list);
                }
                else
                {
                    // A single nested object is always built as the property's declared type.
                    property.SetValue(item, Create(propertyType, child));
                }
            }
            // The key is the type name upper-cased plus GUID (History gives HISTORYGUID), else
            // ContactGUID, which Patient, Staff and Doctor share through Contact.
            var key = type.GetProperty(type.Name.ToUpperInvariant() + "GUID") ?? type.GetProperty("ContactGUID");
            if (key != null && key.PropertyType == typeof(Guid) && (Guid)key.GetValue(item) == Guid.Empty)
            {
                using (var md5 = MD5.Create())
                {
                    // An MD5 hash is 16 bytes, one GUID. The whole element's text, children
                    // included, is hashed, so an unchanged element gets the same key on every
                    // read, two identical elements get the same key, and any edit to the element
                    // changes its key.
                    key.SetValue(item, new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(element.ToString()))));
                }
            }
            return item;
        }

        private static PropertyInfo GetProperty(Type type, XElement element, string name)
        {
            var property = type.GetProperty(name);
            // A read-only property is treated like a missing one.
            if (property == null || !property.CanWrite)
            {
                throw new InvalidDataException(string.Format("{0}: <{1}> has no value named {2}.", FilePath, element.Name, name));
            }
            return property;
        }

        private static object Parse(string text, Type type, XElement element)
        {
            // Nullable<T> is unwrapped, so int? and DateTime? parse like int and DateTime.
            var valueType = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (valueType == typeof(string))
                {
                    return text;
                }
                // Only a nullable type turns empty text into null; for any other non-string type
                // the empty text reaches the parser and fails as a bad value.
                if (text.Length == 0 && valueType != type)
                {
                    return null;
                }
                if (valueType == typeof(Guid))
                {
                    return Guid.Parse(text);
                }
                if (valueType == typeof(DateTime))
                {
                    return ParseDate(text);
                }
                if (valueType == typeof(bool))
                {
                    // bool.Parse accepts "true" and "false" in any case.
                    return bool.Parse(text);
                }
                // The invariant culture keeps "." as the decimal point whatever the machine's
                // culture.
                return Convert.ChangeType(text, valueType, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
            {
                // Only these three exception types are wrapped; any other one reaches the caller
                // unchanged.
                throw new InvalidDataException(string.Format("{0}: <{1}> has a bad value \"{2}\": {3}", FilePath, element.Name, text, ex.Message));
            }
        }

        private static DateTime ParseDate(string text)
        {
            // Group 1 is a signed day offset and group 2 a time after a space or "T": "today-30"
            // is midnight thirty days ago, "today 09:30" is half past nine today.
            var relative = Regex.Match(text, @"^today([+-]\d+)?(?:[ T](\d{1,2}:\d{2}(?::\d{2})?))?$");
            if (!relative.Success)
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            var date = DateTime.Today.AddDays(relative.Groups[1].Success ? int.Parse(relative.Groups[1].Value) : 0);
            // Without a time the result is midnight of the shifted day.
            return relative.Groups[2].Success ? date + TimeSpan.Parse(relative.Groups[2].Value, CultureInfo.InvariantCulture) : date;
        }
    }
}
