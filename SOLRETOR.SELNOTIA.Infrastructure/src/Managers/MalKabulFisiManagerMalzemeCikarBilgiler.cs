using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

/// <summary>
/// Stok malzeme çıkarma bilgilerinin tutan ve matching'te kullanılan class
/// </summary>
public class MalKabulFisiManagerMalzemeCikarBilgiler : IBarkodMalzemeBilgileri
{
    /// <summary>
    /// Null means any line type matches. Otherwise the line's Tur must be equal.
    /// </summary>
    public MalKabulFisSatiriTuru? SatirTuru { get; set; } = null;
    /// <summary>
    /// Null and 0 are treated alike in matching, because both sides go through GetValueOrDefault. A
    /// null here therefore matches only lines without a variant or with variant 0.
    /// </summary>
    public int? VaryantId { get; set; }
    public int? BirimId { get; set; }
    public string? HareketOzelKodu { get; set; }
    public string? HareketOzelKodu2 { get; set; }
    public string? GirisIzlemeNumarasi { get; set; }
    /// <summary>
    /// Empty or whitespace skips the order check. Otherwise the order number is looked up on the
    /// receipt through the line's SiparisERPId. A line with no such order compares as empty and
    /// fails.
    /// </summary>
    public string? SiparisNo { get; set; }
    /// <summary>
    /// Null or 0 means no serial/lot filter. Only a positive value counts as tracking information.
    /// </summary>
    public int? SeriLotId { get; set; }
    /// <summary>
    /// Null or 0 disables the stock location filter, for this field and the next.
    /// </summary>
    public int? ERPStokYeriId { get; set; }
    public int? SELNOTIAStokYeriId { get; set; }
    /// <summary>
    /// An empty value skips the check. Otherwise it is compared with the serial/lot row's
    /// GirisIzlemeNumarasi.
    /// </summary>
    public string? MalzemeIzlemeNumarasi { get; set; }

    /// <summary>
    /// Text fields start empty rather than null. A line whose code is blank matches anything. A
    /// line that carries a code only matches when the same code is set here, so leaving these empty
    /// excludes such lines.
    /// </summary>
    public MalKabulFisiManagerMalzemeCikarBilgiler()
    {
        HareketOzelKodu = string.Empty;
        HareketOzelKodu2 = string.Empty;
        GirisIzlemeNumarasi = string.Empty;
        SiparisNo = string.Empty;
        MalzemeIzlemeNumarasi = string.Empty;
    }

    /// <summary>
    /// Bilgilerin ilgili mal kabul fiş satırı ile eşleşip eşleşmediğinin kontrolünü yapar.
    /// </summary>
    public bool EslesiyorMu(MalKabulFisSatiri satir, MalKabulFisi fis) =>
        (SatirTuru is null || satir.Tur == SatirTuru) && 
        satir.VaryantId.GetValueOrDefault() == VaryantId.GetValueOrDefault() &&
        (string.IsNullOrWhiteSpace(satir.HareketOzelKodu) || satir.HareketOzelKodu == HareketOzelKodu) &&
        (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) || satir.HareketOzelKodu2 == HareketOzelKodu2) &&
        (string.IsNullOrWhiteSpace(satir.GirisIzlemeNumarasi) || satir.GirisIzlemeNumarasi == GirisIzlemeNumarasi) &&
        SiparisNoEslesiyorMu(satir, fis);

    /// <summary>
    /// satır üzerindeki sipariş numarası ile eşleşip eşleşmediğinin kontrolünü yapar.
    /// </summary>
    public bool SiparisNoEslesiyorMu(MalKabulFisSatiri satir, MalKabulFisi fis) =>
        string.IsNullOrWhiteSpace(SiparisNo) ||
        (fis.Siparisler.FirstOrDefault(x => x.SiparisERPId == satir.SiparisERPId)?.SiparisNo ?? string.Empty) == SiparisNo;

    /// <summary>
    /// Barkoddan çıaran malzemein IZBS 2 izleme bilgileri olup olmadığını kontrol eder.
    /// Seri/lot, malzeme izleme numarası veya stok yeri bilgilerinden biri varsa true değeri döner.
    /// </summary>
    public bool MalzemeIzlemeBilgileriVarMi() => SeriLotId > 0 || !string.IsNullOrEmpty(MalzemeIzlemeNumarasi) ||
                                                 ERPStokYeriId > 0 || SELNOTIAStokYeriId > 0;

    /// <summary>
    /// Barkoddan çıkartlan malzemenin IZBS 2 izleme bilgisi barkodan gelen malzeme izleme bilgisi ile eşleşiyomu kontrol eder.
    /// Malzeme IZBS 2 izleme ilişkisine sahip değil ise true değeri döner.
    /// </summary>
    public bool MalzemeIzlemeBilgileriEslesiyorMu(MalKabulFisSatiriSeriLot seriLotSatiri) =>
        (SeriLotId == null || SeriLotId == 0 || seriLotSatiri.SeriLotId == SeriLotId) &&
        (string.IsNullOrEmpty(MalzemeIzlemeNumarasi) || seriLotSatiri.GirisIzlemeNumarasi == MalzemeIzlemeNumarasi) &&
        (ERPStokYeriId == null || ERPStokYeriId == 0 || seriLotSatiri.ERPStokYeriId == ERPStokYeriId) &&
        (SELNOTIAStokYeriId == null || SELNOTIAStokYeriId == 0 || seriLotSatiri.SELNOTIAStokYeriId == SELNOTIAStokYeriId);


    /// <summary>
    /// Barkoddan çıkartlan malzemenin IZBS 2 izleme bilgisi barkodan gelen malzeme izleme bilgisi ile eşleşiyomu kontrol eder.
    /// Malzeme IZBS 2 izleme ilişkisine sahip değil ise true değeri döner.
    /// Fiilde eşleşme durumu varsa true değeri döner.
    /// </summary>
    public bool MalzemeIzlemeBilgileriEslesiyorMu(List<MalKabulFisSatiriSeriLot> seriLotlar) =>
        !MalzemeIzlemeBilgileriVarMi() || seriLotlar.Any(MalzemeIzlemeBilgileriEslesiyorMu);
}
