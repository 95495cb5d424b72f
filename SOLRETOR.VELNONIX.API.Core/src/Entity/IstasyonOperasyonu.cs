/*
 * A flat row class with no table or column attributes. Each value arrives only through a query
 * column alias equal to its property name, so renaming a property without its alias leaves that
 * value at its default. The properties fall into groups: routing and station, production, product,
 * project, recipe, and parent productions.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// One routing row (URTROY) of a station or operation list, joined with its production, product
    /// row, project and recipe. The property names are the column aliases of the station and
    /// operation queries; the three Mamul...Miktar values at the end are filled afterwards from the
    /// partial production totals.
    /// </summary>
    public class IstasyonOperasyonu
    {
        public int Id { get; set; }
        public int RotaId { get; set; }
        public int RotaNo { get; set; }
        public string? RotaAciklamasi { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string? OperasyonAciklamasi { get; set; }
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string? IstasyonAciklamasi { get; set; }
        public IstasyonDurumu IstasyonDurumu { get; set; }

        public string? UretimFirmaNo { get; set; }
        public int UretimId { get; set; }
        public string? UretimNo { get; set; }
        public string? UretimBelgeNo { get; set; }
        public string? UretimAciklamasi { get; set; }
        /// <summary>
        /// The four production dates are non-nullable DateTime, so they can never hold null. The
        /// start and end times are kept as separate text.
        /// </summary>
        public DateTime UretimKayitTarihi { get; set; }
        public DateTime UretimBaslamaTarihi { get; set; }
        public DateTime UretimBitisTarihi { get; set; }
        public DateTime UretimTerminTarihi { get; set; }
        public string? UretimBaslamaSaati { get; set; }
        public string? UretimBitisSaati { get; set; }
        public string? Isyeri { get; set; }
        public string? LOOGSiparisNo { get; set; }
        public string? CariKod { get; set; }
        public string? CariUnvan { get; set; }

        public int UretimMamulId { get; set; }
        public int MamulId { get; set; }
        public string? MamulKodu { get; set; }
        public string? MamulAciklamasi { get; set; }
        public string? MamulBirimi { get; set; }
        /// <summary>
        /// Quantities and the produced share are doubles and keep fractional amounts.
        /// </summary>
        public double MamulMiktari { get; set; }
        public double MamulUretilenMiktar { get; set; }
        public double MamulUretilenOran { get; set; }
        public int MamulIslemSirasi { get; set; }
        public string? MamulAmbar { get; set; }
        public MamulDurumu MamulDurumu { get; set; }

        public string? ProjeCariUnvan { get; set; }
        public string? ProjeKodu { get; set; }
        public string? ProjeAciklamasi { get; set; }
        public string? ProjeSiparisNo { get; set; }
        public string? ProjeBelgeNo { get; set; }

        /// <summary>
        /// The recipe fields are nullable, so a row without a recipe carries null in TarifId rather
        /// than 0.
        /// </summary>
        public int? TarifId { get; set; }
        public string? TarifKod { get; set; }
        public string? TarifIcerik { get; set; }

        /// <summary>
        /// The main and upper production pairs are nullable too and stay null when the query gives
        /// no value.
        /// </summary>
        public int? AnaUretimId { get; set; }
        public string? AnaUretimNo { get; set; }
        public int? UstUretimId { get; set; }
        public string? UstUretimNo { get; set; }
        public bool RotaSurecliMi { get; set; }
        /// <summary>
        /// SurecDevamOnay is a short rather than a bool, so it can hold more than two values.
        /// </summary>
        public short SurecDevamOnay { get; set; }

        /// <summary>
        /// These three read 0 until they are set after the query.
        /// </summary>
        public double MamulOperasyondaUretilenMiktar { get; set; }
        public double MamulRevizeEdilenMiktar { get; set; }
        public double MamulRevizeEdilmesiGerekenMiktar { get; set; }
    }
}
