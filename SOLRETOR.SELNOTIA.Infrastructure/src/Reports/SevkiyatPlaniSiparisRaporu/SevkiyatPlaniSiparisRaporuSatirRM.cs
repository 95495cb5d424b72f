/*
 * Data holder with no behavior for one row record, carrying quantities, amounts and tax figures
 * side by side in local and foreign currency, plus a Barkodlar list of
 * SevkiyatPlaniSiparisRaporuSatirBarkodRM children that the constructor starts empty. No value is
 * computed here, so every derived figure, such as a total or tax amount, is only as consistent as
 * the code that assigns it.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisRaporuSatirRM
    {
        public SevkiyatPlaniSiparisRaporuSatirRM()
        {
            Barkodlar = new List<SevkiyatPlaniSiparisRaporuSatirBarkodRM>();
        }

        public int Id { get; set; }
        public int FisAltGrubuId { get; set; }
        /// <summary>
        /// SiparisSatiriERPId and VaryantId are nullable, so either can be absent.
        /// </summary>
        public int? SiparisSatiriERPId { get; set; }
        public bool FisAltSatiri { get; set; }
        public short SiraNo { get; set; }
        public SevkiyatPlaniFisSatiriTuru Tur { get; set; }
        public int UrunId { get; set; }
        public required string Kod { get; set; }
        public required string Aciklama { get; set; }
        public required string Aciklama2 { get; set; }
        public required string Aciklama3 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        public required string Birim { get; set; }
        /// <summary>
        /// Carpan1 and Carpan2 are stored as given; no conversion with Miktar or the other
        /// quantities happens in this class.
        /// </summary>
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public MalzemeIzlemeTuru Izleme { get; set; }
        public bool StokYeriTakibi { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }
        public required string VaryantKodu { get; set; }
        /// <summary>
        /// The several quantity fields are independent doubles, so nothing here checks that
        /// planned, ordered and shipped amounts fit together.
        /// </summary>
        public double Miktar { get; set; }
        public double PlanlamaMiktari { get; set; }
        public double SiparisMiktari { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double PlanlananAgirlik { get; set; }
        public double PlanlananHacim { get; set; }
        public double SevkEdilenHacim { get; set; }
        public double SevkEdilenAgirlik { get; set; }
        public double Oran { get; set; }
        public double BirimFiyat { get; set; }
        public double Tutar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        /// <summary>
        /// DovizKuruTarihi is not nullable, so a row without an assigned date carries the default
        /// DateTime value rather than null.
        /// </summary>
        public DateTime DovizKuruTarihi { get; set; }
        public double BirimFiyatDoviz { get; set; }
        public double TutarDoviz { get; set; }
        public double DagitilanMaliyetTutari { get; set; }
        public double DagitilanIndirimTutari { get; set; }
        public double KdvOrani { get; set; }
        public double KdvMatrahi { get; set; }
        public double KdvMatrahiDoviz { get; set; }
        public double KdvTutari { get; set; }
        public double KdvTutariDoviz { get; set; }
        public double NetTutar { get; set; }
        public double NetTutarDoviz { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public required string CikisIzlemeNumarasi { get; set; }
        public required string HareketOzelKodu { get; set; }
        public required string HareketOzelKodu2 { get; set; }
        public required string SatirAciklamasi { get; set; }
        /// <summary>
        /// SatisElemaniId may be null while the required SatisElemaniKodu string must still be
        /// supplied.
        /// </summary>
        public int? SatisElemaniId { get; set; }
        public required string SatisElemaniKodu { get; set; }
        public required string Guid { get; set; }
        public required string UreticiKodu { get; set; }
        public List<SevkiyatPlaniSiparisRaporuSatirBarkodRM> Barkodlar { get; set; }
    }
}
