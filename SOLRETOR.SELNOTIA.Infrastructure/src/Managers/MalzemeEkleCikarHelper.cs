/*
 * Copies values from a BarkodMalzemesi onto any IBarkodMalzemeBilgileri, and holds the fields used
 * to add or remove material on a depo transfer fişi, together with its matching rules.
 * BarkodMalzemesiniAta always overwrites VaryantId and BirimId, but it overwrites the other fields
 * only when the source has a value, so earlier values survive. EslesiyorMu compares against a
 * DepoTransferFisSatiri, and MalzemeIzlemeBilgileriEslesiyorMu compares against a
 * DepoTransferiFisSatiriSeriLot. In the first, a blank value on the row accepts anything; in the
 * second, an unset value on this object accepts anything.
 */
using System;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers;

public static class BarkodMalzemeBilgileriExtensions {
    public static void BarkodMalzemesiniAta(
        this IBarkodMalzemeBilgileri bilgiler,
        BarkodMalzemesi malzeme) {
        bilgiler.VaryantId = malzeme.VaryantId;
        bilgiler.BirimId = malzeme.BirimId;
        // A SeriLotId that is null or 0 leaves any existing value in place.
        if (malzeme.SeriLotId > 0)
            bilgiler.SeriLotId = malzeme.SeriLotId;
        if (!string.IsNullOrEmpty(malzeme.IzlemeNumarasi))
            bilgiler.MalzemeIzlemeNumarasi = malzeme.IzlemeNumarasi;
        // Without an AkilliBarkod the method stops here, so HareketOzelKodu and HareketOzelKodu2
        // keep their current values.
        if (malzeme.AkilliBarkod == null) return;

        // Each read is guarded by AlanVarMi, so a field that is absent from the AkilliBarkod does
        // not overwrite the existing code.
        if (malzeme.AkilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.HareketOzelKodu))
            bilgiler.HareketOzelKodu = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.HareketOzelKodu);

        if (malzeme.AkilliBarkod.AlanVarMi(BarkodSablonAlaniVeriTuru.HareketOzelKodu2))
            bilgiler.HareketOzelKodu2 = malzeme.AkilliBarkod.DegerBul(BarkodSablonAlaniVeriTuru.HareketOzelKodu2);
    }
}

/// <summary>
/// Extends the Cikar fields with a YeniSatirOlustur flag, which starts as false.
/// </summary>
public class DepoTransferFisiManagerMalzemeEkleBilgiler : DepoTransferFisiManagerMalzemeCikarBilgiler {
    public bool YeniSatirOlustur { get; set; } = false;
}

public class DepoTransferFisiManagerMalzemeCikarBilgiler : IBarkodMalzemeBilgileri {
    public int? VaryantId { get; set; }
    public int? BirimId { get; set; }
    public string HareketOzelKodu { get; set; }
    public string HareketOzelKodu2 { get; set; }
    public string GirisCikisIzlemeNumarasi { get; set; }
    public int? UretimSarfId { get; set; }
    public int? SeriLotId { get; set; }
    public DateTime? SonKullanmaTarihi { get; set; }
    public int? ERPGirisStokYeriId { get; set; }
    public int? ERPCikisStokYeriId { get; set; }
    public int? SELNOTIAGirisStokYeriId { get; set; }
    public int? SELNOTIACikisStokYeriId { get; set; }
    public string MalzemeIzlemeNumarasi { get; set; }
    public int? CikisKoliId { get; set; }
    public int? CikisPaletId { get; set; }

    public bool AcikGirisKoliPaletiKullan { get; set; } = true;
    public int? GirisKoliId { get; set; }
    public int? GirisPaletId { get; set; }

    /// <summary>
    /// The string fields start empty rather than null, so the comparisons in EslesiyorMu see an
    /// empty string when nothing was set.
    /// </summary>
    public DepoTransferFisiManagerMalzemeCikarBilgiler() {
        HareketOzelKodu = string.Empty;
        HareketOzelKodu2 = string.Empty;
        GirisCikisIzlemeNumarasi = string.Empty;
        MalzemeIzlemeNumarasi = string.Empty;
    }

    /// <summary>
    /// A row matches when the variants agree, with null counted as 0 on both sides, and each
    /// non-blank code on the row equals this object's code. For example, a row HareketOzelKodu of
    /// "" with "X" here matches, but "A" with "X" does not.
    /// </summary>
    public bool EslesiyorMu(DepoTransferFisSatiri satir) {
        if (satir.VaryantId.GetValueOrDefault() != this.VaryantId.GetValueOrDefault())
            return false;
        if (!string.IsNullOrWhiteSpace(satir.HareketOzelKodu) && satir.HareketOzelKodu != this.HareketOzelKodu)
            return false;
        if (!string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) && satir.HareketOzelKodu2 != this.HareketOzelKodu2)
            return false;
        if (!string.IsNullOrWhiteSpace(satir.GirisCikisIzlemeNumarasi) && satir.GirisCikisIzlemeNumarasi != this.GirisCikisIzlemeNumarasi)
            return false;
        return true;
    }

    /// <summary>
    /// Lifted comparisons such as SeriLotId &gt; 0 are false for null, so null and 0 both count as
    /// unset.
    /// </summary>
    public bool MalzemeIzlemeBilgileriVarMi() {
        return this.SeriLotId > 0
            || !string.IsNullOrEmpty(this.MalzemeIzlemeNumarasi)
            || this.ERPGirisStokYeriId > 0
            || this.ERPCikisStokYeriId > 0
            || this.SELNOTIAGirisStokYeriId > 0
            || this.SELNOTIACikisStokYeriId > 0;
    }

    public bool MalzemeIzlemeBilgileriEslesiyorMu(DepoTransferiFisSatiriSeriLot seriLotSatiri) {
        // Each field passes when it is null, 0 or empty on this side, so only the fields set here
        // restrict the match. For example, SeriLotId 0 accepts any row, while SeriLotId 7 requires
        // the row to have 7.
        var SeriLotIdEsit = this.SeriLotId == null || this.SeriLotId == 0 || seriLotSatiri.SeriLotId == this.SeriLotId;
        // The row's GirisCikisIzlemeNumarasi is compared with this object's MalzemeIzlemeNumarasi,
        // not with its GirisCikisIzlemeNumarasi.
        var MalzemeIzlemeNumarasiEsit = string.IsNullOrEmpty(this.MalzemeIzlemeNumarasi) || seriLotSatiri.GirisCikisIzlemeNumarasi == this.MalzemeIzlemeNumarasi;
        var ERPGirisStokYeriIdEsit = this.ERPGirisStokYeriId == null || this.ERPGirisStokYeriId == 0 || seriLotSatiri.ERPGirisStokYeriId == this.ERPGirisStokYeriId;
        var ERPCikisStokYeriIdEsit = this.ERPCikisStokYeriId == null || this.ERPCikisStokYeriId == 0 || seriLotSatiri.ERPCikisStokYeriId == this.ERPCikisStokYeriId;
        var SELNOTIAGirisStokYeriIdEsit = this.SELNOTIAGirisStokYeriId == null || this.SELNOTIAGirisStokYeriId == 0 || seriLotSatiri.SELNOTIAGirisStokYeriId == this.SELNOTIAGirisStokYeriId;
        var SELNOTIACikisStokYeriIdEsit = this.SELNOTIACikisStokYeriId == null || this.SELNOTIACikisStokYeriId == 0 || seriLotSatiri.SELNOTIACikisStokYeriId == this.SELNOTIACikisStokYeriId;

        return SeriLotIdEsit
            && MalzemeIzlemeNumarasiEsit
            && ERPGirisStokYeriIdEsit
            && ERPCikisStokYeriIdEsit
            && SELNOTIAGirisStokYeriIdEsit
            && SELNOTIACikisStokYeriIdEsit;
    }

}
