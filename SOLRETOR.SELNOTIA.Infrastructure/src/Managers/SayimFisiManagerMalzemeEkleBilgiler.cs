/*
 * Holds optional variant, unit, lot/serial, location and tracking values and compares them with
 * count-slip lines and their tracking entries. Lines match on variant only, with null read as
 * zero; tracking entries match field by field, and any field left empty here matches anything.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SayimFisiManagerMalzemeEkleBilgiler : IBarkodMalzemeBilgileri
    {
        public int? VaryantId { get; set; }

        public int? BirimId { get; set; }

        public int? SeriLotId { get; set; }
        public int? ERPStokYeriId { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }

        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public string MalzemeIzlemeNumarasi { get; set; }



        /// <summary>
        /// Strings start empty rather than null, so the IsNullOrEmpty checks below treat an unset
        /// value as absent.
        /// </summary>
        public SayimFisiManagerMalzemeEkleBilgiler()
        {
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            MalzemeIzlemeNumarasi = string.Empty;
        }

        public bool EslesiyorMu(SayimFisSatiri satir)
        {
            // Unit, lot/serial and locations play no part here; a null variant on both sides
            // compares as 0 == 0 and matches.
            return satir.VaryantId.GetValueOrDefault() == this.VaryantId.GetValueOrDefault();
        }

        public bool MalzemeIzlemeBilgileriVarMi()
        {
            // Zero or null lot/serial and locations count as absent.
            return (this.SeriLotId > 0) || (!string.IsNullOrEmpty(this.MalzemeIzlemeNumarasi)) ||
                (this.ERPStokYeriId > 0) || (this.SELNOTIAStokYeriId > 0);
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(SayimFisSatiriIzleme izlemeSatiri)
        {
            // SeriLotId 0 here matches an entry with lot 7, while SeriLotId 5 matches only an
            // entry with lot 5.
            var result = (this.SeriLotId == null || this.SeriLotId == 0 || izlemeSatiri.SeriLotId == this.SeriLotId);
            result &= (string.IsNullOrEmpty(this.MalzemeIzlemeNumarasi) || izlemeSatiri.IzlemeNumarasi == this.MalzemeIzlemeNumarasi);
            // Locations follow the same rule, so the same lot in two locations stays on two entries.
            result &= (this.ERPStokYeriId is not > 0 || izlemeSatiri.ERPStokYeriId == this.ERPStokYeriId);
            result &= (this.SELNOTIAStokYeriId is not > 0 || izlemeSatiri.SELNOTIAStokYeriId == this.SELNOTIAStokYeriId);
            return result;
        }
    }

}
