/*
 * Defines the protobuf messages for listing databases, taking and listing backups, and reading and
 * saving connection settings. Each request names its response through IProtoRequest, and most
 * responses report Basarili with an optional HataMesaji alongside their payload.
 * VeritabaniYedekTamamlandiNotification carries the same outcome fields plus the VeritabaniAdi it
 * concerns. It implements IProtoNotification rather than IProtoRequest, so no response type is
 * paired with it.
 */
using ProtoBuf;
using ProtoStream;
using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    [ProtoContract]
    [LisansClientContract]
    public class VeritabanlariniListeleRequest : IProtoRequest<VeritabanlariniListeleResponse>
    {
    }

    [ProtoContract]
    public class VeritabanlariniListeleResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        /// <summary>
        /// Starts empty, so a response with no entries, such as a failed one, deserializes to an
        /// empty list rather than null.
        /// </summary>
        [ProtoMember(3)]
        public List<VeritabaniBilgisi> Veritabanlari { get; set; } = new();
    }

    [ProtoContract]
    [LisansClientContract]
    public class VeritabaniYedegiAlRequest : IProtoRequest<VeritabaniYedegiAlResponse>
    {
        [ProtoMember(1)]
        public string VeritabaniAdi { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class VeritabaniYedegiAlResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        [ProtoMember(3)]
        public VeritabaniYedekBilgisi? Yedek { get; set; }
    }

    [ProtoContract]
    [LisansClientContract]
    public class VeritabaniYedekleriniListeleRequest : IProtoRequest<VeritabaniYedekleriniListeleResponse>
    {
        [ProtoMember(1)]
        public string VeritabaniAdi { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class VeritabaniYedekleriniListeleResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        [ProtoMember(3)]
        public List<VeritabaniYedekBilgisi> Yedekler { get; set; } = new();
    }

    [ProtoContract]
    [LisansClientContract]
    public class VeritabaniYedekTamamlandiNotification : IProtoNotification
    {
        [ProtoMember(1)]
        public string VeritabaniAdi { get; set; } = string.Empty;

        [ProtoMember(2)]
        public bool Basarili { get; set; }

        [ProtoMember(3)]
        public string? HataMesaji { get; set; }

        [ProtoMember(4)]
        public VeritabaniYedekBilgisi? Yedek { get; set; }
    }

    [ProtoContract]
    [LisansClientContract]
    public class VeritabaniAyarlariniAlRequest : IProtoRequest<VeritabaniAyarlariniAlResponse>
    {
    }

    [ProtoContract]
    public class VeritabaniAyarlariniAlResponse
    {
        /// <summary>
        /// Kayitli is a flag kept apart from Ayarlar, which is nullable, so a reader should check
        /// both rather than infer one from the other.
        /// </summary>
        [ProtoMember(1)]
        public bool Kayitli { get; set; }

        [ProtoMember(2)]
        public VeritabaniAyarBilgisi? Ayarlar { get; set; }
    }

    [ProtoContract]
    [LisansClientContract]
    public class VeritabaniAyarlariniKaydetRequest : IProtoRequest<VeritabaniAyarlariniKaydetResponse>
    {
        [ProtoMember(1)]
        public string SunucuAdi { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string KullaniciAdi { get; set; } = string.Empty;

        /// <summary>
        /// Only the save request carries Parola; the VeritabaniAyarBilgisi returned by the read
        /// side holds SunucuAdi and KullaniciAdi alone.
        /// </summary>
        [ProtoMember(3)]
        public string Parola { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class VeritabaniAyarlariniKaydetResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        [ProtoMember(3)]
        public string? SunucuSurumu { get; set; }
    }
}
