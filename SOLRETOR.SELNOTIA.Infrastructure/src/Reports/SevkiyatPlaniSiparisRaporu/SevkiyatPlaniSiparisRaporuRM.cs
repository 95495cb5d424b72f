/*
 * Top-level data holder with no behavior: header values of one record sit beside a Siparisler list
 * of SevkiyatPlaniSiparisRaporuSiparisRM children, which the constructor starts empty. Required
 * strings must be supplied in the object initializer, while the nullable fields can be left null.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisRaporuRM
    {
        public SevkiyatPlaniSiparisRaporuRM()
        {
            Siparisler = new List<SevkiyatPlaniSiparisRaporuSiparisRM>();
        }

        public int Id { get; set; }
        public required string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        /// <summary>
        /// Both enums and MalCikisFisleriOlusturuldu are independent fields; nothing here keeps
        /// them consistent with each other.
        /// </summary>
        public ApplicationCore.Models.SevkiyatPlaniFisiDurumu Durum { get; set; }
        public ApplicationCore.Models.SevkiyatPlaniFisiCikisFisDurumu CikisDurumu { get; set; }
        public bool MalCikisFisleriOlusturuldu { get; set; }
        public DateTime FisTarihi { get; set; }
        public required string SevkiyatPlaniKodu { get; set; }
        public required string Aciklama { get; set; }
        /// <summary>
        /// TamamlayanId and TamamlamaTarihi are nullable and separate, so one can hold a value
        /// while the other is null.
        /// </summary>
        public int? TamamlayanId { get; set; }
        public DateTime? TamamlamaTarihi { get; set; }
        public int? SurucuId { get; set; }
        public required string SurucuTCNo { get; set; }
        public required string SurucuAd { get; set; }
        public required string SurucuSoyad { get; set; }
        public required string Plaka { get; set; }
        public required string DorseNo { get; set; }
        public int? TasiyiciId { get; set; }
        public required string TasiyiciKodu { get; set; }
        public double AracIstiapHaddiTon { get; set; }
        public double AracIstiapHaddiM3 { get; set; }
        public short IsyeriNo { get; set; }
        public required string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        /// <summary>
        /// KareBarkod1 to KareBarkod10 are optional rather than required, so any of them stays null
        /// when the builder leaves it out.
        /// </summary>
        public string? KareBarkod1 { get; set; }
        public string? KareBarkod2 { get; set; }
        public string? KareBarkod3 { get; set; }
        public string? KareBarkod4 { get; set; }
        public string? KareBarkod5 { get; set; }
        public string? KareBarkod6 { get; set; }
        public string? KareBarkod7 { get; set; }
        public string? KareBarkod8 { get; set; }
        public string? KareBarkod9 { get; set; }
        public string? KareBarkod10 { get; set; }
        public List<SevkiyatPlaniSiparisRaporuSiparisRM> Siparisler { get; set; }
    }
}
