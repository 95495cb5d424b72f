/*
 * Declares the shared enums and the database setting, database and backup items used by the other
 * message files.
 */
using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// Kapali is 0, the default, so an unset Durum reads as Kapali and
    /// LisansTerminalBilgisi.KullanilabilirMi returns false for it.
    /// </summary>
    public enum LisansDurumu : short
    {
        Kapali = 0,
        Aktif = 1
    }

    /// <summary>
    /// Sureli is 0, so an unset Tur reads as Sureli and KullanilabilirMi then checks BitisTarihi.
    /// </summary>
    public enum LisansTuru : short
    {
        Sureli = 0,
        Suresiz = 1
    }

    [ProtoContract]
    public class VeritabaniAyarBilgisi
    {
        [ProtoMember(1)]
        public string SunucuAdi { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string KullaniciAdi { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class VeritabaniBilgisi
    {
        [ProtoMember(1)]
        public string Ad { get; set; } = string.Empty;

        [ProtoMember(2)]
        public long BoyutByte { get; set; }

        [ProtoMember(3)]
        public DateTime? SonYedekTarihi { get; set; }
    }

    [ProtoContract]
    public class VeritabaniYedekBilgisi
    {
        [ProtoMember(1)]
        public string DosyaAdi { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string DosyaYolu { get; set; } = string.Empty;

        [ProtoMember(3)]
        public DateTime Tarih { get; set; }

        [ProtoMember(4)]
        public long BoyutByte { get; set; }

        [ProtoMember(5)]
        public bool DosyaMevcut { get; set; }
    }
}
