/*
 * Describes one row of the SevkiyatPlaniMalzemeRaporu report. It holds the row's FisAltGrubuId
 * link, product, unit set and multipliers, tracking and variant flags, and planned and shipped
 * quantities, weights and volumes. It also holds prices and amounts with Doviz counterparts,
 * distributed cost and discount, KDV figures, warehouse and text fields, and a Barkodlar list. The
 * class only stores values; no property is computed from another.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

public class SevkiyatPlaniMalzemeRaporuSatirRM
{
    public int Id { get; set; }
    public int FisAltGrubuId { get; set; }
    /// <summary>
    /// SiparisSatiriERPId is nullable, so a row with no linked order line carries null here.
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
    /// Carpan1 and Carpan2 are stored as given; nothing here applies them to Miktar.
    /// </summary>
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }

    public MalzemeIzlemeTuru Izleme { get; set; }
    public bool StokYeriTakibi { get; set; }
    public bool Varyantli { get; set; }
    /// <summary>
    /// VaryantId is nullable while VaryantKodu is required, so a row without a variant still needs
    /// a string, such as an empty one, in VaryantKodu.
    /// </summary>
    public int? VaryantId { get; set; }
    public required string VaryantKodu { get; set; }

    /// <summary>
    /// The quantity, weight and volume fields are independent doubles; nothing here checks
    /// SevkEdilenMiktar against PlanlamaMiktari or SiparisMiktari.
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
    public DateTime DovizKuruTarihi { get; set; }
    public double BirimFiyatDoviz { get; set; }
    public double TutarDoviz { get; set; }

    public double DagitilanMaliyetTutari { get; set; }
    public double DagitilanIndirimTutari { get; set; }

    /// <summary>
    /// KdvTutari and NetTutar are not recalculated from KdvOrani and KdvMatrahi; each keeps
    /// whatever value was assigned.
    /// </summary>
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
    public int? SatisElemaniId { get; set; }
    public required string SatisElemaniKodu { get; set; }
    public required string Guid { get; set; }
    public required string UreticiKodu { get; set; }

    public List<SevkiyatPlaniMalzemeRaporuSatirBarkodRM> Barkodlar { get; set; }

    /// <summary>
    /// Barkodlar starts empty, so a row without barcodes can be looped over without a null check.
    /// </summary>
    public SevkiyatPlaniMalzemeRaporuSatirRM()
    {
        Barkodlar = new();
    }
}
