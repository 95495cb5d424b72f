/*
 * Holds the criteria of one quantity-add request and tests whether a loading slip row and its
 * serial/lot rows fit them. In these tests a null, zero or blank value acts as a wildcard rather
 * than as a value to compare. SatirBilgileriEslesiyorMu checks the row and its slip, then hands
 * the order-number test to SiparisNoEslesiyorMu. The list overload of
 * MalzemeIzlemeBilgileriEslesiyorMu uses MalzemeIzlemeBilgileriVarMi as a gate before testing each
 * serial/lot row with the single-row overload.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler : IBarkodMalzemeBilgileri
    {
        public MalCikisFisSatiriTuru? SatirTuru { get; set; }
        public int? VaryantId { get; set; }
        public int? BirimId { get; set; }
        public int? CariId { get; set; }
        public int? SevkiyatAdresiId { get; set; }
        public string? SiparisNo { get; set; }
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

        /// <summary>
        /// The strings start empty, not null, so an unset SiparisNo or MalzemeIzlemeNumarasi reads
        /// as "no filter" in the matching methods.
        /// </summary>
        public MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler()
        {
            SiparisNo = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            CikisIzlemeNumarasi = string.Empty;
            MalzemeIzlemeNumarasi = string.Empty;
        }

        /// <summary>
        /// The checks run in order and stop at the first mismatch. All of them must pass for the
        /// row to match.
        /// </summary>
        public bool SatirBilgileriEslesiyorMu(MalCikisYuklemeFisSatiri satir)
        {
            if (SatirTuru != null && satir.MalCikisFisSatiri.Tur != SatirTuru)
                return false;

            // Both sides treat null as 0, so a row with no variant matches a request whose
            // VaryantId is null or 0.
            if ((satir.MalCikisFisSatiri.VaryantId ?? 0) != (VaryantId ?? 0))
                return false;

            // Here the blank side is the row's own code, so a row without a code accepts any
            // requested code.
            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu) == false && satir.HareketOzelKodu != HareketOzelKodu)
                return false;

            if (string.IsNullOrWhiteSpace(satir.HareketOzelKodu2) == false && satir.HareketOzelKodu2 != HareketOzelKodu2)
                return false;

            if (string.IsNullOrWhiteSpace(satir.CikisIzlemeNumarasi) == false && satir.CikisIzlemeNumarasi != MalzemeIzlemeNumarasi)
                return false;

            // A request CariId of 0 or null places no limit on the slip's account. The shipping
            // address below follows the same rule.
            if (CariId != 0 && CariId != null && satir.MalCikisFisSatiri.Fis.CariId != CariId)
                return false;

            if (SevkiyatAdresiId != 0 && SevkiyatAdresiId != null && satir.MalCikisFisSatiri.Fis.SevkiyatAdresiId != SevkiyatAdresiId)
                return false;

            if (SiparisNoEslesiyorMu(satir) == false)
                return false;

            return true;
        }

        public bool MalzemeIzlemeBilgileriVarMi()
        {
            // This is true as soon as any one tracking criterion is set, for example SeriLotId = 5
            // with all the others unset.
            return SeriLotId > 0 || !string.IsNullOrEmpty(MalzemeIzlemeNumarasi) || ERPStokYeriId > 0 || SELNOTIAStokYeriId > 0;
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(MalCikisFisSatiriSeriLot seriLotSatiri)
        {
            bool seriLotEslesiyorMu;
            bool cikisIzlemeNumarasiEslesiyorMu;
            bool eRPStokYeriEslesiyorMu;
            bool selnoTiaStokYeriEslesiyorMu;

            // Each criterion passes when it is unset. When it is set, it must equal the serial/lot
            // row's value.
            seriLotEslesiyorMu = SeriLotId == null || SeriLotId == 0 || seriLotSatiri.SeriLotId == SeriLotId;
            cikisIzlemeNumarasiEslesiyorMu = string.IsNullOrEmpty(MalzemeIzlemeNumarasi) || seriLotSatiri.CikisIzlemeNumarasi == MalzemeIzlemeNumarasi;
            eRPStokYeriEslesiyorMu = ERPStokYeriId == null || ERPStokYeriId == 0 || seriLotSatiri.ERPStokYeriId == ERPStokYeriId;
            selnoTiaStokYeriEslesiyorMu = SELNOTIAStokYeriId == null || SELNOTIAStokYeriId == 0 || seriLotSatiri.SELNOTIAStokYeriId == SELNOTIAStokYeriId;

            return seriLotEslesiyorMu && cikisIzlemeNumarasiEslesiyorMu && eRPStokYeriEslesiyorMu && selnoTiaStokYeriEslesiyorMu;
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(List<MalCikisFisSatiriSeriLot> seriLotlar)
        {
            // With no tracking criteria, any list matches, even an empty one.
            if (!MalzemeIzlemeBilgileriVarMi())
                return true;

            // Once criteria exist, an empty list yields false. Otherwise the first row that
            // matches returns true.
            bool result = false;

            foreach (var item in seriLotlar)
            {
                if (MalzemeIzlemeBilgileriEslesiyorMu(item))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        public bool SiparisNoEslesiyorMu(MalCikisYuklemeFisSatiri satir)
        {
            // A blank requested order number matches every row.
            if (string.IsNullOrWhiteSpace(SiparisNo))
                return true;

            var eslesenMalCikisFisiERPSiparis =
                satir.MalCikisFisSatiri.Fis.Siparisler.FirstOrDefault(x => x.SiparisERPId == satir.MalCikisFisSatiri.SiparisERPId);

            // If the slip has no order with the row's SiparisERPId, the order number becomes
            // empty. A non-blank SiparisNo such as "S1" then fails to match.
            var eslesenMalCikisFisiERPSiparisSatiriSiparisNo = eslesenMalCikisFisiERPSiparis?.SiparisNo ?? string.Empty;

            return eslesenMalCikisFisiERPSiparisSatiriSiparisNo == this.SiparisNo;
        }

        public MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler Clone()
        {
            // MemberwiseClone makes a shallow copy. Every member here is a value type or a string,
            // so changing a field on the copy leaves the original unchanged.
            return (MalCikisYuklemeFisiManagerSatirMiktarEkleBilgiler)this.MemberwiseClone();
        }
    }
}
