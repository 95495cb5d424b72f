/*
 * Pairs an empty request with a response holding FirmaBilgisi, service identifiers, a timestamp
 * and LisansBilgisi entries; the IProtoRequest generic argument ties the request to its response
 * type, and each ProtoMember number fixes a property's protobuf field tag.
 */
using ProtoBuf;
using ProtoStream;
using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Selected local client state isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class LocalClientStateRequest : IProtoRequest<LocalClientStateResponse>
    {
    }

    /// <summary>
    /// Selected local client state cevabı.
    /// </summary>
    [ProtoContract]
    public class LocalClientStateResponse
    {
        [ProtoMember(1)]
        public FirmaBilgisi? Firma { get; set; }
        [ProtoMember(2)]
        public string? ServisGuid { get; set; }
        [ProtoMember(3)]
        public string? ServisAdi { get; set; }
        [ProtoMember(4)]
        public DateTime SonGuncellemeTarihi { get; set; }
        /// <summary>
        /// Starts as an empty list, so a response carrying no entries still reads back as a
        /// non-null list after deserialization.
        /// </summary>
        [ProtoMember(5)]
        public List<LisansBilgisi> Lisanslar{ get; set; } = new List<LisansBilgisi>();
    }
}
