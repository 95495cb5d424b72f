/*
 * Names one SOAP operation and holds its parameters in order; WCFSoapRequest writes each parameter
 * as a child element of the operation, in list order.
 */
namespace SOLRETOR.VELNONIX.API.Core.LicenseWebService
{
    using System;
    using System.Collections.Generic;
    public class SOAPRequestMethod
    {
        public string MethodName { get; }
        public List<SOAPRequestMethodParameter> Parameters { get; private set; }

        public SOAPRequestMethod(string methodName)
        {
            if (methodName == null)
                throw new ArgumentNullException(nameof(methodName));

            MethodName = methodName;
            Parameters = new List<SOAPRequestMethodParameter>();
        }
    }
}
