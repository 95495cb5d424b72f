/*
 * Request and response shapes for serial/lot generation, counting-slip editing, print jobs,
 * shipment component checks and shipment plan slips. Most editing requests carry the whole
 * document (Fis or Data) together with positions inside it, and the responses return the document
 * with the affected positions, so the document state travels with each call. Data-annotation
 * attributes mark which fields model validation rejects when missing or out of range.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SeriLotSablonuKontrolEtIstek
    {
        public ApplicationCore.Models.SeriLotSablonu Sablon { get; set; }
    }
    public class SeriLotUretSablonIstek
    {
        public int MalzemeId { get; set; }
        public int SablonId { get; set; }
        public int Miktar { get; set; }
        public DateTime FisTarihi { get; set; }
        public string Aciklama { get; set; } = string.Empty;
    }
    public class SeriLotUretIstek
    {
        /// <summary>
        /// Required rejects null and, because AllowEmptyStrings defaults to false, also an empty or
        /// whitespace string, so the empty default fails validation unless the client sends a
        /// value.
        /// </summary>
        [Required]
        public string BaslangicNo { get; set; } = string.Empty;
        public int MalzemeId { get; set; }
        public int Miktar { get; set; }
        public string Aciklama { get; set; } = string.Empty;
    }

    public class SayimFisiGoruntuleIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
    }
    public class SayimFisiGoruntuleIzlemeEkleIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        /// <summary>
        /// Pairs a row position with a second, nested position; SayimFisiGoruntuleSatirIslemCevap
        /// returns the same pair as nullable values.
        /// </summary>
        public int SatirIndeks { get; set; }
        public int IzlemeSatirIndeksi { get; set; }
        public List<ApplicationCore.Views.IzlemeBilgisi> IzlemeBilgileri { get; set; }
    }
    public class SayimFisiGoruntuleSatirCikarBarkodIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        [Required]
        public string Barkod { get; set; }
        /// <summary>
        /// Range(1, int.MaxValue) rejects 0 and negative numbers, including the 0 that an omitted
        /// field binds to.
        /// </summary>
        [Range(1, int.MaxValue)]
        [Required]
        public int Miktar { get; set; }
        public int? BarkodSablonuId { get; set; }
    }
    public class SayimFisiGoruntuleSatirCikarIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        /// <summary>
        /// The lower bound demands a strictly positive quantity: 0 or -1 fail, while 0.5 passes.
        /// </summary>
        [Range(0.0000001, double.MaxValue)]
        public double Miktar { get; set; }
    }
    /// <summary>
    /// TDeger lets one request shape carry whatever value type a single-row edit needs, e.g. a
    /// double or a string.
    /// </summary>
    public class SayimFisiGoruntuleSatirDegistirIstek<TDeger>
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public int SatirIndeks { get; set; }
        public TDeger Deger { get; set; }
    }
    public class SayimFisiGoruntuleSatirEkleBarkodIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        [Required]
        public string Barkod { get; set; }
        [Range(1, int.MaxValue)]
        [Required]
        public int Miktar { get; set; }
        public int? BarkodSablonuId { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
    }
    public class SayimFisiGoruntuleSatirEkleIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public List<int> MalzemeIdleri { get; set; }
        [Range(0.0000001, double.MaxValue)]
        public double Miktar { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
    }
    public class SayimFisiGoruntuleSatirIslemCevap
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        /// <summary>
        /// Nullable positions let a response report an operation that selected no row.
        /// </summary>
        public int? SatirIndeks { get; set; }
        public int? IzlemeSatirIndeksi { get; set; }
    }
    public class SayimFisiGoruntuleSatirIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public int SatirIndeks { get; set; }
    }
    public class SayimFisiGoruntuleSatirVeSeriLotIslemCevap
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public int SatirIndeks { get; set; }
        public int? SeriLotSatirIndeks { get; set; }
    }
    public class SayimFisiGoruntuleBarkodEkleCevap
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public int? SatirIndeks { get; set; }
        public int? SeriLotSatirIndeks { get; set; }
        public ApplicationCore.Models.StokYeri SELNOTIAStokYeri { get; set; }
    }
    public class SayimFisiGoruntuleSeriLotDegistirIstek
    {
        public ApplicationCore.Models.SayimFisi Fis { get; set; }
        public int SatirIndeks { get; set; }
        public int SeriLotSatirIndeks { get; set; }
        public double Miktar { get; set; }
    }

    public class YazdirmaGoreviEkleIstek
    {
        public int TasarimId { get; set; }
        public int KayitId { get; set; }
        /// <summary>
        /// Defaults to empty, so an omitted field binds to "" rather than null; YaziciTerminal's
        /// Required still rejects that empty default.
        /// </summary>
        public string Parametreler { get; set; } = string.Empty;

        [Required]
        public string YaziciTerminal { get; set; } = string.Empty;
    }

    public class SevkiyatBilesenKontrolBarkodIleMalzemeEkleIstek
    {
        /// <summary>
        /// Data is sent and returned whole, and the two response types pair it with a Sonuc object
        /// describing the outcome.
        /// </summary>
        public ApplicationCore.DTO.SevkiyatBilesenKontrolDto Data { get; set; }
        /// <summary>
        /// Barkod has no Required attribute, so an omitted barcode binds to the empty default and
        /// passes validation here.
        /// </summary>
        public string Barkod { get; set; } = string.Empty;
        [Range(1, int.MaxValue)]
        [Required]
        public int Miktar { get; set; }
    }
    public class SevkiyatBilesenKontrolMalzemeCikarCevap
    {
        public ApplicationCore.DTO.SevkiyatBilesenKontrolMalzemeCikarSonucDto Sonuc { get; set; }
        public ApplicationCore.DTO.SevkiyatBilesenKontrolDto Data { get; set; }
    }
    public class SevkiyatBilesenKontrolMalzemeEkleCevap
    {
        public ApplicationCore.DTO.SevkiyatBilesenKontrolMalzemeEkleSonucDto Sonuc { get; set; }
        public ApplicationCore.DTO.SevkiyatBilesenKontrolDto Data { get; set; }
    }
    public class SevkiyatPlaniFisiGoruntuleSatirIstek
    {
        public ApplicationCore.Models.SevkiyatPlaniFisi Fis { get; set; }
        /// <summary>
        /// Two-level position: a sub-group of the plan slip first, then a row inside it.
        /// </summary>
        public int AltGrupIndeks { get; set; }
        public int SatirIndeks { get; set; }
    }
    public class SevkiyatPlaniFisiGoruntuleSatirDegistirIstek<TDeger>
    {
        public ApplicationCore.Models.SevkiyatPlaniFisi Fis { get; set; }
        public int AltGrupIndeks { get; set; }
        public int SatirIndeks { get; set; }
        public TDeger Deger { get; set; }
    }
}
