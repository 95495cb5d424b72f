/*
 * Data holder with no behavior: a group record whose scalar values are copied in by
 * report-building code, and whose Satirlar list collects the row records beneath it. Every
 * required string must be given in the object initializer, so a bare constructor call without one
 * does not compile.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu
{
    public class SevkiyatPlaniMalzemeRaporuGrupRM
    {
        /// <summary>
        /// Starts Satirlar as an empty list so rows can be added right after construction; required
        /// members are not set here, so callers still supply them in an initializer.
        /// </summary>
        public SevkiyatPlaniMalzemeRaporuGrupRM()
        {
            Satirlar = new List<SevkiyatPlaniMalzemeRaporuSatirRM>();
        }

        public int Id { get; set; }
        public int FisId { get; set; }
        public int SiparisERPId { get; set; }
        public required string SiparisNo { get; set; }
        public required string BelgeNo { get; set; }
        public bool KdvDahil { get; set; }
        /// <summary>
        /// The three currency enum values fall back to their zero enum value when the builder does
        /// not assign them, just as unset numeric fields read as 0.
        /// </summary>
        public DovizTuruGenel DovizTuruGenel { get; set; }
        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public double BrutTutar { get; set; }
        public double ToplamEkIndirim { get; set; }
        public double BrutTutarDoviz { get; set; }
        public double ToplamIndirimDoviz { get; set; }
        public double ToplamKdvDoviz { get; set; }
        public double NetTutarDoviz { get; set; }
        public double ToplamTutar { get; set; }
        public double ToplamIndirim { get; set; }
        public double ToplamKdv { get; set; }
        public double NetTutar { get; set; }
        public required string OzelKod { get; set; }
        public int CariId { get; set; }
        public required string CariKod { get; set; }
        public required string CariUnvan { get; set; }
        /// <summary>
        /// Nullable IDs can stay null, unlike the int IDs above, which read as 0 when unassigned;
        /// the paired required code and name strings are still mandatory even when the ID is null.
        /// </summary>
        public int? SevkiyatHesabiId { get; set; }
        public required string SevkiyatHesabiKod { get; set; }
        public required string SevkiyatHesabiUnvan { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        public required string SevkiyatAdresiKod { get; set; }
        public required string SevkiyatAdresiAciklama { get; set; }
        public required string GenelAciklama1 { get; set; }
        public required string GenelAciklama2 { get; set; }
        public required string GenelAciklama3 { get; set; }
        public required string GenelAciklama4 { get; set; }
        public required string GenelAciklama5 { get; set; }
        public required string GenelAciklama6 { get; set; }
        public int? OdemeTahsilatPlaniId { get; set; }
        public required string OdemeTahsilatPlaniKodu { get; set; }
        public required string TicariIslemGrubuKodu { get; set; }
        public int? SatisElemaniId { get; set; }
        public required string SatisElemaniKodu { get; set; }

        public List<SevkiyatPlaniMalzemeRaporuSatirRM> Satirlar { get; set; }
    }
}
