/*
 * Holds the protobuf messages for a terminal-level check and for updating a terminal's key and
 * description. TerminalLisansKontrolRequest adds TerminalAnahtari and an optional KullaniciAdi to
 * the program-level fields. Its response can return FirmaBilgisi, LisansBilgisi, a
 * LisansTerminalBilgisi and a TerminalAnahtari string. LisansTerminalBilgisi is the only type here
 * with behaviour: KullanilabilirMi evaluates its fields locally, with no call to a peer. Each
 * update request is paired through IProtoRequest with a response holding Basarili and HataMesaji.
 */
using ProtoBuf;
using ProtoStream;
using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;
using System;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    [ProtoContract]
    [LisansClientContract]
    public class TerminalLisansKontrolRequest : ProtoStream.IProtoRequest<TerminalLisansKontrolResponse>
    {
        [ProtoMember(1)]
        public string YazilimKodu { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string Versiyon { get; set; } = string.Empty;

        [ProtoMember(3)]
        public string TerminalAnahtari { get; set; } = string.Empty;

        [ProtoMember(4)]
        public string? KullaniciAdi { get; set; }
    }
    [ProtoContract]
    public class LisansTerminalBilgisi
    {
        [ProtoMember(1)]
        public string Guid { get; set; } = string.Empty;
        [ProtoMember(2)]
        public LisansTuru Tur { get; set; } 

        [ProtoMember(3)]
        public DateTime BaslangicTarihi { get; set; } 

        [ProtoMember(4)]
        public DateTime? BitisTarihi { get; set; } 

        [ProtoMember(5)]
        public LisansDurumu Durum { get; set; }

        [ProtoMember(6)]
        public string TerminalAnahtari { get; set; } = string.Empty;
        [ProtoMember(7)]
        public string Aciklama { get; set; } = string.Empty;
        /// <summary>
        /// Returns true only when Durum is Aktif and, for a Sureli entry, BitisTarihi is either
        /// absent or not yet past; a Suresiz entry ignores BitisTarihi. Example: Aktif and Sureli
        /// with BitisTarihi one day ago gives false, and the same with BitisTarihi null gives true.
        /// The method has no ProtoMember, so it is not part of the wire format.
        /// </summary>
        public bool KullanilabilirMi()
        {
            if (Durum != LisansDurumu.Aktif)
                return false;

            if (Tur == LisansTuru.Sureli)
            {
                // DateTime comparison ignores Kind, so BitisTarihi must hold a UTC value to line
                // up with DateTime.UtcNow; an end exactly equal to now still counts as usable
                // because the test is strict.
                if (BitisTarihi.HasValue && BitisTarihi.Value < DateTime.UtcNow)
                    return false;
            }

            return true;
        }
    }
    [ProtoContract]
    [LisansClientContract]
    public class TerminalAnahtariniGuncelleRequest
    : IProtoRequest<TerminalAnahtariniGuncelleResponse>
    {
        [ProtoMember(1)]
        public string TerminalGuid { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string YeniAnahtar { get; set; } = string.Empty;
    }

    [ProtoContract]
    public class TerminalAnahtariniGuncelleResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string HataMesaji { get; set; } = string.Empty;
    }
    [ProtoContract]
    [LisansClientContract]
    public
    class TerminalAciklamaGuncelleRequest
    : IProtoRequest<TerminalAciklamaGuncelleResponse>
    {
        [ProtoMember(1)]
        public string TerminalGuid { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string Aciklama { get; set; } = string.Empty;
    }

    [ProtoContract]
    public
    class TerminalAciklamaGuncelleResponse
    {
        [ProtoMember(1)]
        public bool Basarili { get; set; }

        [ProtoMember(2)]
        public string HataMesaji { get; set; } = string.Empty;
    }
    [ProtoContract]
    public class TerminalLisansKontrolResponse
    {
        [ProtoMember(1)]
        public TerminalLisansKontrolSonucu Sonuc { get; set; } 

        [ProtoMember(2)]
        public FirmaBilgisi? Firma { get; set; }

        [ProtoMember(3)]
        public LisansBilgisi? Lisans { get; set; }

        [ProtoMember(4)]
        public LisansTerminalBilgisi? LisansTerminal { get; set; } 

        [ProtoMember(5)]
        public string TerminalAnahtari { get; set; } = string.Empty;
    }

    /// <summary>
    /// Sent as a number, so members must keep their values; a Sonuc that the sender never set reads
    /// as Tanimsiz (0).
    /// </summary>
    public enum TerminalLisansKontrolSonucu : short
    {
        Tanimsiz = 0,
        LisansServisiKayitliDegil = 1,
        LisansBulunamadi = 2,
        BosTerminalBulunamadi = 3,
        TerminalAtamasiYapilamadi = 4,
        TerminalAnahtariGecersiz = 5,
        LisansAktif = 6,
        LisansSuresiDolmus = 7,
        LisansKapali = 8,
    }
}
