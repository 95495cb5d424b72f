/*
 * Builds an unsaved warehouse transfer receipt that moves production consumption materials from an
 * exit warehouse to an entry warehouse. It first reads the user's and the system's parameters and
 * looks up the ERP records it needs: the default carrier, and the firm's workplaces and
 * warehouses. It then fills the header and adds one line per requested row, each filled from its
 * material, unit and optional variant records. Each line carries a record linking it back to its
 * production consumption entry.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public static class UretimSarfDepoTransferFisi
    {
        public static DepoTransferFisi Olustur(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo, int kullaniciId, UretimSarfDepoTransferFisiOlusturDto data)
        {
            KullaniciParametreleri kullaniciParametreler = selnotia.KullaniciParametreDb.ModelOlarakAl(kullaniciId);
            SistemParametreleri parametreler = selnotia.SistemParametreDb.ModelOlarakAl(erpVeritabani, firmaNo, donemNo);

            // The default carrier id comes from system parameters, and an unset value becomes 0.
            // If no carrier matches, TasiyiciId ends up null and TasiyiciKodu empty.
            var tasiyici = selnotia.GetERPContext(erpVeritabani).SHPAGENT.Bul()
                .FirstOrDefault(x => x.LOGICALREF == parametreler.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault());

            List<L_CAPIDIV> isyerleri = selnotia.GetERPContext(erpVeritabani).CAPIDIV.FirmaNoIleBul(firmaNo);
            List<L_CAPIWHOUSE> ambarlar = selnotia.GetERPContext(erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(firmaNo);

            L_CAPIWHOUSE cikisAmbar = ambarlar.FirstOrDefault(x => x.NR == data.CikisAmbarNo);
            L_CAPIWHOUSE girisAmbar = ambarlar.FirstOrDefault(x => x.NR == data.GirisAmbarNo);

            // Each warehouse's workplace is found through its DIVISNR, and First throws if the
            // firm has no workplace with that number.
            L_CAPIDIV girisIsyeri = isyerleri.First(x => x.NR == girisAmbar.DIVISNR);
            L_CAPIDIV cikisIsyeri = isyerleri.First(x => x.NR == cikisAmbar.DIVISNR);

            DepoTransferFisi depoTransferFisi = new DepoTransferFisi();
            depoTransferFisi.ERPVeritabani = erpVeritabani;
            depoTransferFisi.FirmaNo = firmaNo;
            depoTransferFisi.DonemNo = donemNo;
            depoTransferFisi.FisTarihi = DateTime.Now;
            // The user parameter sets both the status and OnayYapilsin: true gives Onaylandi,
            // false gives Beklemede.
            depoTransferFisi.Durum = (kullaniciParametreler.DepoTransferFisiOnaylansin) ? DepoTransferFisiDurumu.Onaylandi : DepoTransferFisiDurumu.Beklemede;
            // The number is DT followed by twelve digits of local time down to the second
            // (two-digit year, month, day, hour, minute, second).
            depoTransferFisi.FisNo = "DT" + DateTime.Now.ToString("yyMMddHHmmss");
            depoTransferFisi.OnayYapilsin = kullaniciParametreler.DepoTransferFisiOnaylansin;
            depoTransferFisi.GirisIsyeriNo = girisIsyeri.NR;
            depoTransferFisi.GirisIsyeriAdi = girisIsyeri.NAME;
            depoTransferFisi.GirisAmbarNo = girisAmbar.NR;
            depoTransferFisi.GirisAmbarAdi = girisAmbar.NAME;

            depoTransferFisi.CikisIsyeriNo = cikisIsyeri.NR;
            depoTransferFisi.CikisIsyeriAdi = cikisIsyeri.NAME;
            depoTransferFisi.CikisAmbarNo = cikisAmbar.NR;
            depoTransferFisi.CikisAmbarAdi = cikisAmbar.NAME;

            depoTransferFisi.DovizTuruSatirlar = parametreler.ParaBirimi;
            // The header currency type is mapped from the line currency type by the matching
            // member. Any value other than these four throws NotImplementedException, so no
            // receipt is returned.
            switch (depoTransferFisi.DovizTuruSatirlar)
            {
                case DovizTuruSatirlar.YerelParaBirimi: depoTransferFisi.DovizTuruGenel = DovizTuruGenel.YerelParaBirimi; break;
                case DovizTuruSatirlar.RaporlamaDovizi: depoTransferFisi.DovizTuruGenel = DovizTuruGenel.RaporlamaDovizi; break;
                case DovizTuruSatirlar.IslemDovizi: depoTransferFisi.DovizTuruGenel = DovizTuruGenel.IslemDovizi; break;
                case DovizTuruSatirlar.EURO: depoTransferFisi.DovizTuruGenel = DovizTuruGenel.EURO; break;
                default: throw new NotImplementedException($"{depoTransferFisi.DovizTuruSatirlar} satır döviz türü tanımlı değil");
            }

            depoTransferFisi.TasiyiciId = tasiyici?.LOGICALREF;
            depoTransferFisi.TasiyiciKodu = tasiyici?.CODE ?? string.Empty;

            // Line numbers start at 1 and follow the order of data.Satirlar, so three rows get 1,
            // 2 and 3.
            short sira = 1;
            foreach (UretimSarfDepoTransferFisiOlusturSatirDto satir in data.Satirlar)
            {
                FirmContext firmContext = selnotia.GetERPContext(erpVeritabani).GetFirmContext(firmaNo);

                LG_FFF_ITEMS malzeme = firmContext.ITEMS.IdIleBul(satir.SarfId);
                LG_FFF_UNITSETL birim = firmContext.UNITSETL.IdIleBul(satir.BirimId);
                // This material–unit record supplies the conversion factors Carpan1 and Carpan2
                // for the chosen unit.
                LG_FFF_ITMUNITA malzemeBirim = firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(malzeme.LOGICALREF, satir.BirimId);
                // Because VaryantId is nullable, both null and values of 0 or less skip the lookup
                // and leave the line without a variant.
                LG_FFF_VARIANT varyant = (satir.VaryantId > 0) ? firmContext.VARIANT.IdIleBul(satir.VaryantId.Value) : null;

                DepoTransferFisSatiri depoTransferFisSatiri = new DepoTransferFisSatiri()
                {
                    MalzemeId = malzeme.LOGICALREF,
                    SiraNo = sira++,
                    FisAltSatiri = false
                };

                depoTransferFisSatiri.MalzemeKodu = malzeme.CODE;
                depoTransferFisSatiri.MalzemeAciklamasi = malzeme.NAME;
                depoTransferFisSatiri.MalzemeAciklamasi2 = malzeme.NAME3;
                depoTransferFisSatiri.MalzemeAciklamasi3 = malzeme.NAME4;
                depoTransferFisSatiri.Izleme = malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>();
                // These ERP flags count as set only when equal to 1; any other value gives false.
                depoTransferFisSatiri.Varyantli = (malzeme.CANCONFIGURE == 1);
                depoTransferFisSatiri.StokYeriTakibi = (malzeme.LOCTRACKING == 1);
                depoTransferFisSatiri.BirimSetiId = birim.UNITSETREF;
                depoTransferFisSatiri.BirimId = birim.LOGICALREF;
                depoTransferFisSatiri.Birim = birim.CODE;
                depoTransferFisSatiri.Carpan1 = malzemeBirim.CONVFACT1;
                depoTransferFisSatiri.Carpan2 = malzemeBirim.CONVFACT2;
                depoTransferFisSatiri.Miktar = satir.Miktar;
                depoTransferFisSatiri.VaryantId = varyant?.LOGICALREF;
                depoTransferFisSatiri.VaryantKodu = varyant?.CODE;
                // Every line takes its warehouses from the header, so all lines move between the
                // same two warehouses.
                depoTransferFisSatiri.GirisAmbarNo = depoTransferFisi.GirisAmbarNo;
                depoTransferFisSatiri.GirisAmbarAdi = depoTransferFisi.GirisAmbarAdi;
                depoTransferFisSatiri.CikisAmbarNo = depoTransferFisi.CikisAmbarNo;
                depoTransferFisSatiri.CikisAmbarAdi = depoTransferFisi.CikisAmbarAdi;
                depoTransferFisSatiri.SatirAciklamasi = string.Empty;
                // Each line gets a new lowercase GUID string.
                depoTransferFisSatiri.Guid = Guid.NewGuid().ToString().ToLower();

                // This links the line back to the production consumption entry it came from, with
                // the same quantity as the line.
                depoTransferFisSatiri.UretimSarflar.Add(new DepoTransferFisSatiriUretimSarf()
                {
                    UretimSarfId = satir.UretimSarfId,
                    Miktar = satir.Miktar
                });

                depoTransferFisi.Satirlar.Add(depoTransferFisSatiri);
            }
            return depoTransferFisi;
        }
    }
}
