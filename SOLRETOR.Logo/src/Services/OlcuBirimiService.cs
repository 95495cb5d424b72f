/*
 * Answers unit-of-measure questions at firm level. It lists length and weight units by unit-set
 * type and returns a material's dimensions and weight for a unit. It also converts lengths between
 * units of one set. Dimensions come from the material's own unit row when one exists, otherwise
 * from the set unit. Conversion goes through the set's main unit. The static overload lets callers
 * that already hold the length units convert repeatedly without a lookup each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Services
{
    public class OlcuBirimiService
    {
        public const string MetreGlobalKodu = "MTR";

        private readonly FirmContext _firmContext;

        public OlcuBirimiService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;
        }

        public List<LG_FFF_UNITSETL> UzunlukBirimleriniBul()
        {
            // Returns the units of every length-type set; conversion below still requires both
            // units to share a set.
            return _firmContext.UNITSETL.BirimSetiTuruIleBul(UNITSETF_CARDTYPE.Uzunluk);
        }

        public List<LG_FFF_UNITSETL> AgirlikBirimleriniBul()
        {
            return _firmContext.UNITSETL.BirimSetiTuruIleBul(UNITSETF_CARDTYPE.Agirlik);
        }

        public MalzemeOlculeri MalzemeOlculeriniBul(int malzemeId, int birimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            // The material-specific unit row wins. Only when it is absent do the set unit's own
            // values apply, and if neither exists the method throws.
            var malzemeBirimi = _firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(malzemeId, birimId);
            if (malzemeBirimi != null)
            {
                return new MalzemeOlculeri
                {
                    MalzemeId = malzemeId,
                    BirimId = birimId,
                    En = malzemeBirimi.WIDTH,
                    Boy = malzemeBirimi.LENGTH,
                    Yukseklik = malzemeBirimi.HEIGHT,
                    EnBirimId = malzemeBirimi.WIDTHREF,
                    BoyBirimId = malzemeBirimi.LENGTHREF,
                    YukseklikBirimId = malzemeBirimi.HEIGHTREF,
                    NetAgirlik = malzemeBirimi.WEIGHT,
                    NetAgirlikBirimId = malzemeBirimi.WEIGHTREF
                };
            }

            var setBirimi = _firmContext.UNITSETL.IdIleBul(birimId);
            if (setBirimi == null)
            {
                throw new InvalidOperationException($"Birim bulunamadı. Malzeme Id: {malzemeId}, Birim Id: {birimId}");
            }
            return new MalzemeOlculeri
            {
                MalzemeId = malzemeId,
                BirimId = birimId,
                En = setBirimi.WIDTH,
                Boy = setBirimi.LENGTH,
                Yukseklik = setBirimi.HEIGHT,
                EnBirimId = setBirimi.WIDTHREF,
                BoyBirimId = setBirimi.LENGTHREF,
                YukseklikBirimId = setBirimi.HEIGHTREF,
                NetAgirlik = setBirimi.WEIGHT,
                NetAgirlikBirimId = setBirimi.WEIGHTREF
            };
        }

        public double UzunlukHesapla(double deger, int mevcutBirimId, int hedefBirimId)
        {
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));

            // The zero and same-unit cases return before the unit list is loaded, so they cost no
            // query and are not checked against the list.
            if (deger == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return deger;
            }

            var birimler = UzunlukBirimleriniBul();

            return UzunlukHesapla(deger, mevcutBirimId, hedefBirimId, birimler);
        }

        public static double UzunlukHesapla(double deger, int mevcutBirimId, int hedefBirimId, List<LG_FFF_UNITSETL> uzunlukBirimleri)
        {
            Check.Reference(mevcutBirimId, nameof(mevcutBirimId));
            Check.Reference(hedefBirimId, nameof(hedefBirimId));
            Check.NotNull(uzunlukBirimleri, nameof(uzunlukBirimleri));

            // As in the instance overload, zero returns 0 and equal ids return the value without
            // looking either unit up, even when the ids are not length units.
            if (deger == 0)
            {
                return 0;
            }

            if (mevcutBirimId == hedefBirimId)
            {
                return deger;
            }

            var mevcutBirim = uzunlukBirimleri.FirstOrDefault(x => x.LOGICALREF == mevcutBirimId);
            if (mevcutBirim == null)
            {
                throw new InvalidOperationException($"Mevcut uzunluk birimi bulunamadı. Mevcut Birim Id: {mevcutBirimId}");
            }

            var hedefBirim = uzunlukBirimleri.FirstOrDefault(x => x.LOGICALREF == hedefBirimId);
            if (hedefBirim == null)
            {
                throw new InvalidOperationException($"Hedef uzunluk birimi bulunamadı. Hedef Birim Id: {hedefBirimId}");
            }

            // Units in different sets share no main unit, so there is no factor path between them.
            if (mevcutBirim.UNITSETREF != hedefBirim.UNITSETREF)
            {
                throw new InvalidOperationException($"Farklı birim setlerindeki uzunluk birimleri arasında çevrim yapılamaz. Mevcut Birim Id: {mevcutBirimId}, Hedef Birim Id: {hedefBirimId}");
            }

            // Conversion takes two steps. The value in the current unit becomes an amount of the
            // set's main unit, and that amount is then expressed in the target unit.
            var anaBirim = mevcutBirim.AnaBirimMiktariniHesapla(deger);
            return hedefBirim.AltBirimMiktariniHesapla(anaBirim);
        }
    }
}
