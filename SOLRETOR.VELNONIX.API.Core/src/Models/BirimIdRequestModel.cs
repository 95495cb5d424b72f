/*
 * Request model that carries a single integer BirimId.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class BirimIdRequestModel
    {
        public int BirimId { get; set; }
    }
}
