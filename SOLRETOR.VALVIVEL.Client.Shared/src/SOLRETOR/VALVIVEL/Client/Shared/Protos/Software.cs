/*
 * Declares an empty request for the YazilimBilgisi list and the item type that describes each
 * entry's code, names, LisansTuru, duration parts and file names.
 */
using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Yazılım listeleme isteği.
    /// </summary>
    [ProtoContract]
    [LisansClientContract]
    public class YazilimlariListeleRequest
        : ProtoStream.IProtoRequest<YazilimlariListeleResponse>
    {
    }

    /// <summary>
    /// Yazılım listesi cevabı.
    /// </summary>
    [ProtoContract]
    public class YazilimlariListeleResponse
    {
        [ProtoMember(1)]
        public List<YazilimBilgisi> Yazilimlar { get; set; } = new();
    }

    /// <summary>
    /// Yazılım bilgisi.
    /// </summary>
    [ProtoContract]
    public class YazilimBilgisi
    {
        [ProtoMember(1)]
        public string Kod { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string YazilimAdi { get; set; } = string.Empty;

        [ProtoMember(3)]
        public string Aciklama { get; set; } = string.Empty;

        /// <summary>
        /// Reads as Sureli (0), the enum default, when the sender leaves it unset.
        /// </summary>
        [ProtoMember(4)]
        public LisansTuru LisansTuru { get; set; }

        /// <summary>
        /// Together with LisansSureAy and LisansSureGun this is sent as a separate short value;
        /// combining the three into one duration is left to the reader of the message.
        /// </summary>
        [ProtoMember(5)]
        public short LisansSureYil { get; set; }

        [ProtoMember(6)]
        public short LisansSureAy { get; set; }

        [ProtoMember(7)]
        public short LisansSureGun { get; set; }
        [ProtoMember(8)]
        public string DizinAdi { get; set; } = string.Empty;
        [ProtoMember(9)]
        public string KurulumDosyaAdi { get; set; } = string.Empty;
        [ProtoMember(10)]
        public string GuncellemeDosyaAdi { get; set; } = string.Empty;
    }
}
