// Stand-in for the NEHTA vendor library's validation exception, written from the module's callers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nehta.VendorLibrary.Common
{
    public class ValidationMessage
    {
        public ValidationMessage(string name, string message, string value)
        {
            Name = name;
            Message = message;
            Value = value;
        }

        public string Name { get; set; }

        public string Message { get; set; }

        public string Value { get; set; }
    }

    public class ValidationException : Exception
    {
        public ValidationException(List<ValidationMessage> messages)
            : base("Validation failed: " + string.Join("; ", messages.Select(m => m.Name + ": " + m.Message)))
        {
            Messages = messages;
        }

        public List<ValidationMessage> Messages { get; private set; }

        public string GetMessagesString()
        {
            return string.Join(Environment.NewLine, Messages.Select(m => string.Format("{0}: {1} (value: {2})", m.Name, m.Message, m.Value ?? "null")));
        }
    }
}
