/*
 * Holds the base address and bearer token every client request reads.
 */
namespace SOLRETOR.VELNONIX.API.SDK
{
    public class VELNONIXApiClientOptions
    {
        public string Host { get; set; }
        public string AuthToken { get; set; }
    }
}
