/*
 * Holds optional match criteria for one quantity entry and tests them against a prep-slip line and
 * its serial/lot rows, where a null, zero or blank criterion usually accepts any value.
 * SatirBilgileriEslesiyorMu checks the line's own fields and calls SiparisNoEslesiyorMu for the
 * order number. The list overload of MalzemeIzlemeBilgileriEslesiyorMu first asks
 * MalzemeIzlemeBilgileriVarMi whether any tracking criterion is set, then tries each row with the
 * single-row overload. Clone gives an independent copy to vary.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler : IBarkodMalzemeBilgileri
    {
        /// <summary>
        /// Strings start empty, not null, so the equality tests below compare against empty text.
        /// </summary>
        public MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler()
        {
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            SiparisNo = string.Empty;
            MalzemeIzlemeNumarasi = string.Empty;
        }

        public MalCikisFisSatiriTuru? SatirTuru { get; set; }
        public int? VaryantId { get; set; }
        public int? BirimId { get; set; }
        public int? CariId { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        public string SiparisNo { get; set; }
        public int? PaletId { get; set; }
        public int? KoliId { get; set; }
        public int? SeriLotId { get; set; }
        public int? ERPStokYeriId { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public string CikisIzlemeNumarasi { get; set; }
        public string MalzemeIzlemeNumarasi { get; set; }

        public bool KoliPaletBarkodOkutuldu { get; set; }
        public bool SELNOTIAStokYeriOtomatikSec { get; set; }

        public bool SatirBilgileriEslesiyorMu(MalCikisHazirlikFisSatiri satir)
        {
            // Wildcards differ by field: a blank movement code or tracking number on the line
            // accepts any value here, while a null or 0 customer or shipping-address id here
            // accepts any line. Null variant ids count as 0, so null and 0 match. The line's
            // tracking number is compared with MalzemeIzlemeNumarasi. A null SatirTuru accepts
            // every line type.
            if ((SatirTuru == null || satir.MalCikisFisSatiri.Tur == SatirTuru)
                && satir.MalCikisFisSatiri.VaryantId.GetValueOrDefault() == VaryantId.GetValueOrDefault()
                && (string.IsNullOrWhiteSpace(satir.HareketOzelKodu) || satir.HareketOzelKodu == HareketOzelKodu)
                && (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) || satir.HareketOzelKodu2 == HareketOzelKodu2)
                && (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi) || satir.CikisIzlemeNumarasi == MalzemeIzlemeNumarasi)
                && (!CariId.HasValue || CariId == 0 || satir.MalCikisFisSatiri.Fis.CariId == CariId)
                && (!SevkiyatAdresiId.HasValue || SevkiyatAdresiId == 0 || satir.MalCikisFisSatiri.Fis.SevkiyatAdresiId == SevkiyatAdresiId)
                && SiparisNoEslesiyorMu(satir))
                return true;
            return false;
        }

        public bool MalzemeIzlemeBilgileriVarMi()
        {
            // A null id gives false for > 0, so null, 0 and negative ids all count as unset.
            if (SeriLotId > 0
                || !string.IsNullOrEmpty(MalzemeIzlemeNumarasi)                 
                || ERPStokYeriId > 0
                || SELNOTIAStokYeriId > 0)
                return true;

            return false;
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(MalCikisFisSatiriSeriLot seriLotSatiri)
        {
            // Null or 0 accepts any row; SeriLotId 5 matches only rows with 5. For the tracking
            // number only null or empty is a wildcard, so whitespace must match exactly.
            var seriLotIdEslesiyor = !SeriLotId.HasValue || SeriLotId == 0 || seriLotSatiri.SeriLotId == SeriLotId;
            var izlemeNumarasiEslesiyor = string.IsNullOrEmpty(MalzemeIzlemeNumarasi) || seriLotSatiri.CikisIzlemeNumarasi == MalzemeIzlemeNumarasi;
            var erpStokYeriIdEslesiyor = !ERPStokYeriId.HasValue || ERPStokYeriId == 0 || seriLotSatiri.ERPStokYeriId == ERPStokYeriId;
            var selnotiaStokYeriIdEslesiyor = !SELNOTIAStokYeriId.HasValue || SELNOTIAStokYeriId == 0 || seriLotSatiri.SELNOTIAStokYeriId == SELNOTIAStokYeriId;

            if (seriLotIdEslesiyor && izlemeNumarasiEslesiyor && erpStokYeriIdEslesiyor && selnotiaStokYeriIdEslesiyor)
                return true;

            return false;
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(List<MalCikisFisSatiriSeriLot> seriLotlar)
        {
            // With no tracking criteria this is true even for an empty list; otherwise an empty
            // list gives false.
            if (!MalzemeIzlemeBilgileriVarMi())
                return true;

            return seriLotlar.Any(MalzemeIzlemeBilgileriEslesiyorMu);
        }

        public bool SiparisNoEslesiyorMu(MalCikisHazirlikFisSatiri satir)
        {
            if (string.IsNullOrWhiteSpace(SiparisNo))
                return true;

            // If no order has the line's ERP id, the number is taken as empty and cannot equal a
            // non-blank SiparisNo.
            var satirinSiparisi = satir.MalCikisFisSatiri.Fis.Siparisler.FirstOrDefault(x => x.SiparisERPId == satir.MalCikisFisSatiri.SiparisERPId);
            return (satirinSiparisi?.SiparisNo ?? string.Empty) == SiparisNo;
        }

        public MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler Clone()
        {
            // Every member is a value type or string, so a shallow copy can be changed without
            // affecting the original.
            return (MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler)MemberwiseClone();
        }
    }
}
