/*
 * Holds optional criteria and tests sales return slip lines and their serial/lot rows against
 * them. EslesiyorMu checks a line's type, variant and text codes. MalzemeIzlemeBilgileriVarMi
 * reports whether any tracking criterion is set. The list overload of
 * MalzemeIzlemeBilgileriEslesiyorMu uses that result to pass any list when none is set, and
 * otherwise needs one row that matches.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class SatisIadeFisiManagerMalzemeCikarBilgiler : IBarkodMalzemeBilgileri
    {
        public SatisIadeFisSatiriTuru? SatirTuru { get; set; }
        public int? VaryantId { get; set; }
        public int? BirimId { get; set; }
        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public string GirisIzlemeNumarasi { get; set; }
        public int? SeriLotId { get; set; }
        public int? ERPStokYeriId { get; set; }
        public int? SELNOTIAStokYeriId { get; set; }
        public string MalzemeIzlemeNumarasi { get; set; }
        /// <summary>
        /// Strings start empty, so unset text criteria compare as "" rather than null.
        /// </summary>
        public SatisIadeFisiManagerMalzemeCikarBilgiler()
        {
            this.HareketOzelKodu = string.Empty;
            this.HareketOzelKodu2 = string.Empty;
            this.GirisIzlemeNumarasi = string.Empty;
            this.MalzemeIzlemeNumarasi = string.Empty;
        }
        public bool EslesiyorMu(SatisIadeFisSatiri satir)
        {
            // A null SatirTuru matches any type. Variant ids treat null as 0, so null and 0 match.
            // For the three text fields, a blank value on the line matches anything, but a
            // non-blank line value must equal this object's value; an empty criterion does not
            // match a line holding "A".
            if (
                (this.SatirTuru == null || satir.Tur == this.SatirTuru.Value) &&
                satir.VaryantId.GetValueOrDefault() == this.VaryantId.GetValueOrDefault() &&
                (String.IsNullOrWhiteSpace(satir.HareketOzelKodu) || (satir.HareketOzelKodu == this.HareketOzelKodu)) &&
                (String.IsNullOrWhiteSpace(satir.HareketOzelKodu2) || (satir.HareketOzelKodu2 == this.HareketOzelKodu2)) &&
                (String.IsNullOrWhiteSpace(satir.GirisIzlemeNumarasi) || (satir.GirisIzlemeNumarasi == this.GirisIzlemeNumarasi)))
            {
                return true;
            }
            return false;
        }
        public bool MalzemeIzlemeBilgileriVarMi()
        {
            // Null, zero or negative ids and a null or empty tracking number count as unset. The
            // result is false only when all four are unset.
            if (
                (this.SeriLotId == null || this.SeriLotId <= 0) &&
                String.IsNullOrEmpty(this.MalzemeIzlemeNumarasi) &&
                (this.ERPStokYeriId == null || this.ERPStokYeriId <= 0) &&
                (this.SELNOTIAStokYeriId == null || this.SELNOTIAStokYeriId <= 0))
            {
                return false;
            }
            return true;
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(SatisIadeFisSatiriSeriLot seriLotSatiri)
        {
            // Only null or 0 acts as a wildcard here, so a criterion of -1 must equal the row's
            // id.
            var seriLotEslesiyor = (this.SeriLotId == null || this.SeriLotId == 0 || seriLotSatiri.SeriLotId == this.SeriLotId.GetValueOrDefault());
            var malzemeIzlemeNoEslesiyor = String.IsNullOrEmpty(this.MalzemeIzlemeNumarasi) || seriLotSatiri.GirisIzlemeNumarasi == this.MalzemeIzlemeNumarasi;
            var erpStokYeriEslesiyor = (this.ERPStokYeriId == null || this.ERPStokYeriId == 0 || seriLotSatiri.ERPStokYeriId == this.ERPStokYeriId.GetValueOrDefault());
            var selnotiaStokYeriEslesiyor = (this.SELNOTIAStokYeriId == null || this.SELNOTIAStokYeriId == 0 || seriLotSatiri.SELNOTIAStokYeriId == this.SELNOTIAStokYeriId.GetValueOrDefault());
            return (seriLotEslesiyor && malzemeIzlemeNoEslesiyor && erpStokYeriEslesiyor && selnotiaStokYeriEslesiyor);
        }

        public bool MalzemeIzlemeBilgileriEslesiyorMu(List<SatisIadeFisSatiriSeriLot> seriLotlar)
        {
            // With no criteria, even an empty list matches. Otherwise an empty list fails.
            if (!this.MalzemeIzlemeBilgileriVarMi())
            {
                return true;
            }
            return seriLotlar.Any(this.MalzemeIzlemeBilgileriEslesiyorMu);
        }
    }

}
