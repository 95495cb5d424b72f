/*
 * Defines messages for listing services, creating one by name and selecting an existing one by
 * ServisGuid. The create and select responses have the same five fields under the same tag
 * numbers: Basarili, HataMesaji, ServisGuid, Token and Firma. Each request is tied to its response
 * through IProtoRequest.
 */
using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Servisleri Listele isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class ServisleriListeleRequest : ProtoStream.IProtoRequest<ServisleriListeleResponse>
    {
    }

    /// <summary>
    /// Servisleri Listele cevabı.
    /// </summary>
    [ProtoContract]
    public class ServisleriListeleResponse
    {
        /// <summary>
        /// Empty by default, so a response with no entries reads back as an empty list rather than
        /// null.
        /// </summary>
        [ProtoMember(1)]
        public List<ServisBilgisi> Servisler { get; set; } = new();
    }

    /// <summary>
    /// Tek bir servis bilgisi.
    /// </summary>
    [ProtoContract]
    public class ServisBilgisi
    {
        [ProtoMember(1)]
        public string ServisGuid { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string ServisAdi { get; set; } = string.Empty;
    }

    /// <summary>
    /// Servis oluşturma isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class ServisOlusturRequest : ProtoStream.IProtoRequest<ServisOlusturResponse>
    {
        [ProtoMember(1)]
        public string ServisAdi { get; set; } = string.Empty;
    }

    /// <summary>
    /// Servis oluşturma cevabı.
    /// </summary>
    [ProtoContract]
    public class ServisOlusturResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        /// <summary>
        /// ServisGuid, Token and Firma are nullable and not tied to Basarili by the type itself, so
        /// check Basarili before relying on them.
        /// </summary>
        [ProtoMember(3)]
        public string? ServisGuid { get; set; }

        [ProtoMember(4)]
        public string? Token { get; set; }

        [ProtoMember(5)]
        public FirmaBilgisi? Firma { get; set; }
    }

    /// <summary>
    /// Mevcut bir servisi seçme isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class ServisSecRequest : ProtoStream.IProtoRequest<ServisSecResponse>
    {
        /// <summary>
        /// Never starts null, so an unset value is sent as string.Empty.
        /// </summary>
        [ProtoMember(1)]
        public string ServisGuid { get; set; } = string.Empty;
    }

    /// <summary>
    /// Servis seçme cevabı.
    /// </summary>
    [ProtoContract]
    public class ServisSecResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string? HataMesaji { get; set; }

        /// <summary>
        /// Mirrors ServisOlusturResponse field for field, so the same null checks apply after a
        /// selection.
        /// </summary>
        [ProtoMember(3)]
        public string? ServisGuid { get; set; }

        [ProtoMember(4)]
        public string? Token { get; set; }

        [ProtoMember(5)]
        public FirmaBilgisi? Firma { get; set; }
    }
}
