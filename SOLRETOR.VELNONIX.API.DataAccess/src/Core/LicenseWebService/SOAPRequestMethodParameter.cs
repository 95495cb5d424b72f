/*
 * Holds one name and value pair for a SOAP call. The name becomes an XML element name, so the
 * constructor rejects null and any name that is not ASCII letters, digits and underscores.
 */
namespace SOLRETOR.VELNONIX.API.Core.LicenseWebService
{
    using System;
    using System.Text.RegularExpressions;
    public class SOAPRequestMethodParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public SOAPRequestMethodParameter(string name, string value)
        {
            if (name == null)
                throw new ArgumentNullException(nameof(name));
            if (value == null) 
                throw new ArgumentNullException(nameof(value));

            // The + quantifier needs at least one character, so an empty name fails too.
            var isAlphaNumeric = new Regex("^[a-zA-Z0-9_]+$");
            if (isAlphaNumeric.IsMatch(name) == false)
                throw new ArgumentException("name parametresi istenilen formatta değil.");

            Name = name;
            Value = value;
        }
    }
}
