/*
 * Message contracts for company records on the licence client's channel. FirmaBilgisi carries one
 * company, and three request/response pairs use it: register a company, select one by a Guid
 * string, and look one up by tax number. Each request names its response type through
 * IProtoRequest<T> and carries LisansClientContract to join that channel; the responses carry
 * neither. String fields are initialised to empty text and nested FirmaBilgisi fields to null, so
 * the caller checks Firma for null rather than strings.
 */
using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Firma bilgisi. The ids and codes are numbers on the wire; the rest is text.
    /// </summary>
    [ProtoContract]
    public class FirmaBilgisi
    {
        /// <summary>
        /// The ProtoMember numbers, not the property names, identify each field on the wire, so a
        /// number must not be changed or reused once clients and the service exchange this type.
        /// </summary>
        [ProtoMember(1)]
        public string Guid { get; set; } = string.Empty;
        [ProtoMember(2)]
        public string Unvan { get; set; } = string.Empty;
        [ProtoMember(3)]
        public string VergiNo { get; set; } = string.Empty;
        [ProtoMember(4)]
        public string VergiDairesi { get; set; } = string.Empty;
        [ProtoMember(5)]
        public string Yetkili { get; set; } = string.Empty;
        [ProtoMember(6)]
        public string Tel { get; set; } = string.Empty;
        [ProtoMember(7)]
        public string Gsm { get; set; } = string.Empty;
        [ProtoMember(8)]
        public string Eposta { get; set; } = string.Empty;
        /// <summary>
        /// The ids and codes are plain ints, and 0 is also their value when they are not set.
        /// </summary>
        [ProtoMember(9)]
        public int SektorId { get; set; }
        [ProtoMember(10)]
        public int IlId { get; set; }
        [ProtoMember(11)]
        public int IlPlakaKodu { get; set; }
        [ProtoMember(12)]
        public string Il { get; set; } = string.Empty;
        [ProtoMember(13)]
        public int IlceId { get; set; }
        [ProtoMember(14)]
        public int IlceNumarasi { get; set; }
        [ProtoMember(15)]
        public string Ilce { get; set; } = string.Empty;
        [ProtoMember(16)]
        public string Adres { get; set; } = string.Empty;
        [ProtoMember(17)]
        public string WebSitesi { get; set; } = string.Empty;
    }

    /// <summary>
    /// Firma kayıt isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class FirmaKayitRequest : ProtoStream.IProtoRequest<FirmaKayitResponse>
    {
        /// <summary>
        /// Nullable, so a request built without a company is still a valid message.
        /// </summary>
        [ProtoMember(1)]
        public FirmaBilgisi? Firma { get; set; }
    }

    [ProtoContract]
    public class FirmaKayitResponse
    {
        /// <summary>
        /// Basarili reports the outcome; HataMesaji is nullable and carries the message text when
        /// one is set.
        /// </summary>
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        /// <summary>
        /// The saved company, null when Basarili is false.
        /// </summary>
        [ProtoMember(3)]
        public FirmaBilgisi? Firma { get; set; }
    }

    /// <summary>
    /// Firma seçme isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class FirmaSecRequest : ProtoStream.IProtoRequest<FirmaSecResponse>
    {
        /// <summary>
        /// Defaults to empty text, the same form as FirmaBilgisi.Guid.
        /// </summary>
        [ProtoMember(1)]
        public string FirmaGuid { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class FirmaSecResponse
    {
        /// <summary>
        /// Same three fields, in the same numbers, as FirmaKayitResponse.
        /// </summary>
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        [ProtoMember(3)]
        public FirmaBilgisi? Firma { get; set; }
    }

    /// <summary>
    /// Firma sorgulama isteği: looks a company up by its tax number.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class FirmaSorgulaRequest : ProtoStream.IProtoRequest<FirmaSorgulaResponse>
    {
        [ProtoMember(1)]
        public string VergiNo { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class FirmaSorgulaResponse
    {
        [ProtoMember(1)]
        public bool Bulundu { get; set; }

        /// <summary>
        /// Null when Bulundu is false.
        /// </summary>
        [ProtoMember(2)]
        public FirmaBilgisi? Firma { get; set; }
    }
}
