/*
 * Describes one SOAP call for SOAPClient. Name becomes the local name of the method element. Each
 * parameter's Name and Value become a child element and its text, in list order.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Web
{
    public class SOAPMethod
    {
        public string Name { get; set; }
        public List<SOAPMethodParameter> Parameters { get; set; }

        public SOAPMethod(string name)
        {
            Name = name;
            // An empty list gives a method element with no children.
            Parameters = new List<SOAPMethodParameter>();
        }
    }
    public class SOAPMethodParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public SOAPMethodParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
