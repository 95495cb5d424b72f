/*
 * Exception type for the application core. OnayGerekliException derives from it, so catching
 * VELNONIXException also catches approval errors. The protected constructor supports
 * serialization-based rebuilding.
 */
using System;
using System.Runtime.Serialization;

namespace SOLRETOR.VELNONIX.ApplicationCore
{
    /// <summary>
    /// Üretim Çizelgeleme Projesinde kullandığım kendi Error classım.
    /// </summary>
    public class VELNONIXException : Exception
    {
        public VELNONIXException(string message)
        : base(message) { }

        public VELNONIXException(string message, Exception innerException)
        : base(message, innerException) { }

        protected VELNONIXException(SerializationInfo info, StreamingContext context)
        : base(info, context) { }
    }
}
