using ProtoBuf;

namespace SOLRETOR.VALVIVEL.Client.Shared.Protos
{
    /// <summary>
    /// One licence with its modules and user seats; never null lists after construction.
    /// </summary>
    [ProtoContract]
    public class LisansBilgisi
    {
        [ProtoMember(1)]
        public List<LisansModulBilgisi> Moduller { get; set; } = new();

        [ProtoMember(2)]
        public List<LisansKullaniciBilgisi> Kullanicilar { get; set; } = new();
    }

    /// <summary>
    /// A module of the licence; Kod is the module's code (e.g. "mobil-istasyon-yonetimi").
    /// </summary>
    [ProtoContract]
    public class LisansModulBilgisi
    {
        [ProtoMember(1)]
        public string Kod { get; set; } = string.Empty;

        [ProtoMember(2)]
        public string Ad { get; set; } = string.Empty;

        [ProtoMember(3)]
        public LisansDurumu Durum { get; set; }
    }

    /// <summary>
    /// A user seat of the licence; the number of usable seats is the user limit.
    /// </summary>
    [ProtoContract]
    public class LisansKullaniciBilgisi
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

        /// <summary>
        /// Same rule as LisansTerminalBilgisi.KullanilabilirMi: Aktif, and a Sureli seat not past
        /// BitisTarihi (UTC).
        /// </summary>
        public bool KullanilabilirMi()
        {
            if (Durum != LisansDurumu.Aktif)
                return false;

            if (Tur == LisansTuru.Sureli)
            {
                if (BitisTarihi.HasValue && BitisTarihi.Value < DateTime.UtcNow)
                    return false;
            }

            return true;
        }
    }
}
