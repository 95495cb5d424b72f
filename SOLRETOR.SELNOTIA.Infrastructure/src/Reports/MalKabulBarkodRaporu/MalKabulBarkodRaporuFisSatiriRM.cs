/*
 * Report row types for MalKabulBarkodRaporuProvider. MalKabulBarkodRaporuFisSatiriRM is a flat
 * copy of one MalKabulFisSatiri that also carries the ERP item's producer code, its unit barcodes
 * and its serial/lot entries. The provider builds one row object and adds that same instance to
 * the report Adet times, so a change to the row shows in every copy. The constructor starts both
 * child lists empty, and the provider appends to them.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulBarkodRaporu;

/// <summary>
/// One ERP unit barcode of the line's item, with the type stored beside it in UNITBARCODE. These
/// entries are created only for lines whose Tur is Malzeme.
/// </summary>
public class MalKabulBarkodRaporuFisSatiriBarkodRM
{
    public required string Barkod { get; set; }
    public UNITBARCODE_TYP BarkodTipi { get; set; }
}

/// <summary>
/// Field names match MalKabulFisSatiri one to one, and GenerateReportData copies each value across,
/// so a field added here also needs its assignment in the provider.
/// </summary>
public class MalKabulBarkodRaporuFisSatiriRM
{
    public int Id { get; set; }
    public int FisId { get; set; }
    public int? SiparisERPId { get; set; }
    public int? SiparisSatiriERPId { get; set; }
    public int? IrsaliyeSatiriERPId { get; set; }
    public bool FisAltSatiri { get; set; }
    public short SiraNo { get; set; }
    public MalKabulFisSatiriTuru Tur { get; set; }
    public int UrunId { get; set; }
    public required string Kod { get; set; }
    public required string Aciklama { get; set; }
    public required string Aciklama2 { get; set; }
    public required string Aciklama3 { get; set; }
    public int BirimSetiId { get; set; }
    public int BirimId { get; set; }
    public required string Birim { get; set; }
    public double Carpan1 { get; set; }
    public double Carpan2 { get; set; }
    public MalzemeIzlemeTuru Izleme { get; set; }
    public bool StokYeriTakibi { get; set; }
    public bool Varyantli { get; set; }
    public int? VaryantId { get; set; }
    public required string VaryantKodu { get; set; }
    public double Miktar { get; set; }
    public double PlanlamaMiktari { get; set; }
    public double SiparisMiktari { get; set; }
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
    public double KdvOrani { get; set; }
    public double KdvMatrahi { get; set; }
    public double KdvMatrahiDoviz { get; set; }
    public double KdvTutari { get; set; }
    public double KdvTutariDoviz { get; set; }
    public double NetTutar { get; set; }
    public double NetTutarDoviz { get; set; }
    public short AmbarNo { get; set; }
    public required string AmbarAdi { get; set; }
    public required string GirisIzlemeNumarasi { get; set; }
    public required string HareketOzelKodu { get; set; }
    public required string HareketOzelKodu2 { get; set; }
    public required string SatirAciklamasi { get; set; }
    public int? SatisElemaniId { get; set; }
    public required string SatisElemaniKodu { get; set; }
    public required string Guid { get; set; }
    /// <summary>
    /// Set from the item's PRODUCERCODE for Malzeme lines; stays empty for other line types or when
    /// the item is not found.
    /// </summary>
    public required string UreticiKodu { get; set; }
    /// <summary>
    /// Holds either every serial/lot of the source line or only the one chosen by SeriLotIndeks.
    /// </summary>
    public List<MalKabulBarkodRaporuFisSatiriSeriLotRM> SeriLotlar { get; set; }
    public List<MalKabulBarkodRaporuFisSatiriBarkodRM> Barkodlar { get; set; }

    /// <summary>
    /// The lists are created here so the provider can append without null checks; they stay empty
    /// when nothing is found.
    /// </summary>
    public MalKabulBarkodRaporuFisSatiriRM()
    {
        SeriLotlar = new List<MalKabulBarkodRaporuFisSatiriSeriLotRM>();
        Barkodlar = new List<MalKabulBarkodRaporuFisSatiriBarkodRM>();
    }
}

/// <summary>
/// Copy of one MalKabulFisSatiriSeriLot, with the SELNOTIA stock location code flattened in.
/// </summary>
public class MalKabulBarkodRaporuFisSatiriSeriLotRM
{
    public int Id { get; set; }
    public int MalKabulFisSatiriId { get; set; }
    public int MalzemeId { get; set; }
    public int ERPStokYeriId { get; set; }
    public required string ERPStokYeriKodu { get; set; }
    public int SeriLotId{ get; set; }
    public short SeriLotTuru { get; set; }
    public required string SeriLotKodu { get; set; }
    public int GirisStokFisSatiriId { get; set; }
    public int GirisSeriLotHareketiId { get; set; }
    public int BirimId { get; set; }
    public double Miktar { get; set; }
    public required string GirisIzlemeNumarasi { get; set; }
    public DateTime SonKullanmaTarihi { get; set; }
    public int? SELNOTIAStokYeriId { get; set; }
    /// <summary>
    /// Empty when the entry has no SELNOTIA stock location.
    /// </summary>
    public required string SELNOTIAStokYeriKodu { get; set; }
}
