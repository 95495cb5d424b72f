using System;

namespace SOLRETOR.Lisans.Client
{
    /// <summary>
    /// Thrown by the licence client, e.g. when the licence service cannot be reached in time.
    /// </summary>
    public class LisansClientException : Exception
    {
        public LisansClientException(string message) : base(message)
        {
        }
    }
}
