/*
 * Builds a SatisIadeFisi in state Beklemede from a list of LG_FFF_PP_STFICHE notes read through
 * the ERP context. Olustur first checks that every note agrees with the first one on client,
 * branch, currency settings, type, invoice and footer discounts. It then copies the header values
 * from the first note, records a link entry for each note, and turns each note's eligible lines
 * into numbered rows through SatirOlustur. Footer discount lines are taken once, from the first
 * note, and numbered after all body lines. The database name, firm number and period number given
 * to the constructor are shared by both methods for every ERP lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class StokFisiSatisIadeFisi
    {
        /// <summary>
        /// The unit of work reads system parameters and opens the ERP context, which is opened anew
        /// on each call.
        /// </summary>
        SELNOTIAUnitOfWork _selnotia;

        /// <summary>
        /// The ERP database name, firm number and period number are fixed at construction. Every
        /// ERP lookup and the document header use them.
        /// </summary>
        string _erpVeritabani;
        short _firmaNo;
        short _donemNo;

        public StokFisiSatisIadeFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo)
        {
            _selnotia = selnotia;

            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Throws ArgumentException for a null or empty list. satirIdleri limits material lines to
        /// those LOGICALREFs; when it is null or empty, every material line with quantity left to
        /// return is kept. The first note is the reference that every other note is checked
        /// against, and all header values are copied from it.
        /// </summary>
        public SatisIadeFisi Olustur(List<LG_FFF_PP_STFICHE> irsaliyeler, List<int> satirIdleri, SatisIadeFisiIslem islem)
        {
            if (irsaliyeler == null || irsaliyeler.Count == 0) { throw new ArgumentException(nameof(irsaliyeler)); }

            var stfiche = irsaliyeler.First();

            // If the first note has an invoice, every note must belong to that same invoice. If it
            // has none, no other note may have one.
            var invoice = stfiche.INVOICE != null;

            // The loop also compares the first note with itself, which always passes. Any mismatch
            // throws InvalidOperationException before anything is read from the ERP context.
            foreach (var irsaliye in irsaliyeler)
            {
                if (irsaliye.CLIENTREF != stfiche.CLIENTREF)
                {
                    throw new InvalidOperationException("Aynı cariye ait olmayan irsaliye fişlerinden satış iadesi yapılamaz");
                }

                if (irsaliye.BRANCH != stfiche.BRANCH)
                {
                    throw new InvalidOperationException("Aynı işyerine ait olmayan irsaliye fişlerinden satış iadesi yapılamaz");
                }

                if (irsaliye.GENEXCTYP != stfiche.GENEXCTYP)
                {
                    throw new InvalidOperationException("Para birimi (genel) aynı olmayan irsaliyeler için satış iade fişi oluşturulamaz");
                }

                if (irsaliye.LINEEXCTYP != stfiche.LINEEXCTYP)
                {
                    throw new InvalidOperationException("Para birimi (satırlar) aynı olmayan irsaliyeler için satış iade fişi oluşturulamaz");
                }

                if (irsaliye.TRCODE != stfiche.TRCODE)
                {
                    throw new InvalidOperationException("Aynı türden olmayan irsaliye fişlerinden satış iadesi yapılamaz");
                }

                // TRY is mapped to 0 on both sides, so a note stored with TRY and one stored with
                // 0 count as the same currency. Any other pair of codes must match exactly.
                if (((int)irsaliye.TRCURR == (int)CURTYPE.TRY ? 0 : (int)irsaliye.TRCURR) != ((int)stfiche.TRCURR == (int)CURTYPE.TRY ? 0 : (int)stfiche.TRCURR))
                {
                    throw new InvalidOperationException("Aynı döviz türünden olmayan irsaliye fişlerinden satış iadesi yapılamaz");
                }

                if (invoice)
                {
                    if (irsaliye.INVOICE == null)
                    {
                        throw new InvalidOperationException("Fatura seçilmiş irsaliyelerle fatura seçilmemiş irsaliyeler karıştırılamaz");
                    }

                    if (irsaliye.INVOICE.LOGICALREF != stfiche.INVOICE.LOGICALREF)
                    {
                        throw new InvalidOperationException("Farklı faturalara ait irsaliyeler için satış iade fişi oluşturulamaz");
                    }
                }
                else if (irsaliye.INVOICE != null)
                {
                    throw new InvalidOperationException("Fatura seçilmiş irsaliyelerle fatura seçilmemiş irsaliyeler karıştırılamaz");
                }

                // Footer discount lines are compared by position: the counts must match, and each
                // index must have the same LINETYPE and DISCPER. Amounts are not compared. This
                // check is what lets the footer rows be copied from the first note only.
                var indirimSatirlari = irsaliye.STLINES.Where(x => x.GLOBTRANS == STLINE_GLOBTRANS.YIRSALINA_GIRSINS).ToList();
                var indirimSatirlari2 = stfiche.STLINES.Where(x => x.GLOBTRANS == STLINE_GLOBTRANS.YIRSALINA_GIRSINS).ToList();

                if (indirimSatirlari.Count != indirimSatirlari2.Count)
                {
                    throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satış iadesi yapılamaz");
                }

                for (var i = 0; i < indirimSatirlari.Count; i++)
                {
                    if (indirimSatirlari[i].LINETYPE != indirimSatirlari2[i].LINETYPE)
                    {
                        throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satış iadesi yapılamaz");
                    }


                    if (indirimSatirlari[i].DISCPER != indirimSatirlari2[i].DISCPER)
                    {
                        throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satış iadesi yapılamaz");
                    }
                }
            }

            // The unit and warehouse lists are loaded once here and passed to SatirOlustur for
            // name lookups, so it does not query them per line.
            var erpUnitOfWork = _selnotia.GetERPContext(_erpVeritabani);

            var firmContext = erpUnitOfWork.GetFirmContext(_firmaNo);

            var blgIsyerleri = erpUnitOfWork.CAPIDIV.FirmaNoIleBul(_firmaNo);
            var blgAmbarlar = erpUnitOfWork.CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
            var birimler = firmContext.UNITSETL.Listele();

            // A reference of zero or less skips the lookup and leaves the matching code, name and
            // address fields empty.
            var cari = stfiche.CLIENTREF > 0 ? firmContext.CLCARD.IdIleBul(stfiche.CLIENTREF) : null;

            var sevkiyatAdresi = stfiche.SHIPINFOREF > 0 ? firmContext.SHIPINFO.IdIleBul(stfiche.SHIPINFOREF) : null;

            // The fields that must agree were checked above, so the first note stands for all
            // notes. BelgeNo takes the invoice's document code when the notes carry an invoice.
            // IsyeriAdi and AmbarAdi use First, which throws if the branch or warehouse number is
            // missing from the lists. FisNo is SI followed by the current time to the second.
            // BrutTutar adds the discounts back to the net amount without VAT: net 118, VAT 18 and
            // discounts 10 give 110.
            var fis = new SatisIadeFisi
            {
                ERPVeritabani = _erpVeritabani,

                FirmaNo = _firmaNo,
                DonemNo = _donemNo,

                Durum = SatisIadeFisiDurumu.Beklemede,

                SELNOTIAStokYeriKontrolTuru = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).VarsayilanSELNOTIAStokYeriKontrolTuru,

                ERPFisiIslendi = false,

                FisTarihi = DateTime.Now,
                FisNo = $"SI{DateTime.Now:yyMMddHHmmss}",

                BelgeNo = invoice ? stfiche.INVOICE.DOCODE : stfiche.DOCODE,

                OzelKod = stfiche.SPECODE,

                CariId = stfiche.CLIENTREF,
                CariKod = cari?.CODE ?? string.Empty,
                CariUnvan = cari?.DEFINITION_ ?? string.Empty,

                IsyeriNo = stfiche.BRANCH,
                IsyeriAdi = blgIsyerleri.First(x => x.NR == stfiche.BRANCH).NAME,

                AmbarNo = stfiche.SOURCEINDEX,
                AmbarAdi = blgAmbarlar.First(x => x.NR == stfiche.SOURCEINDEX).NAME,

                KdvDahil = stfiche.TRCODE == STFICHE_TRCODE.PERAKENDE_SATIS_IRSALIYESI,

                DovizTuruGenel = (DovizTuruGenel)stfiche.GENEXCTYP,
                DovizTuruSatirlar = (DovizTuruSatirlar)stfiche.LINEEXCTYP,
                DovizTuru = stfiche.TRCURR.Cast<DovizTuru>(),
                DovizKuru = stfiche.TRRATE,
                DovizKuruRaporlama = stfiche.REPORTRATE,

                BrutTutar = stfiche.NETTOTAL - stfiche.TOTALVAT + stfiche.TOTALDISCOUNTS,
                ToplamEkIndirim = stfiche.ADDDISCOUNTS,
                ToplamIndirim = stfiche.TOTALDISCOUNTS,
                ToplamKdv = stfiche.TOTALVAT,
                NetTutar = stfiche.NETTOTAL,

                BrutTutarDoviz = 0,
                ToplamIndirimDoviz = 0,
                ToplamKdvDoviz = 0,
                NetTutarDoviz = stfiche.TRNET,

                SevkiyatAdresiId = stfiche.SHIPINFOREF,
                SevkiyatAdresiKod = sevkiyatAdresi?.CODE ?? string.Empty,
                SevkiyatAdresiAciklama = sevkiyatAdresi?.NAME ?? string.Empty,

                Islem = islem,

                GenelAciklama1 = stfiche.GENEXP1 ?? string.Empty,
                GenelAciklama2 = stfiche.GENEXP2 ?? string.Empty,
                GenelAciklama3 = stfiche.GENEXP3 ?? string.Empty,
                GenelAciklama4 = stfiche.GENEXP4 ?? string.Empty,
                GenelAciklama5 = stfiche.GENEXP5 ?? string.Empty,
                GenelAciklama6 = stfiche.GENEXP6 ?? string.Empty,

                OdemeTahsilatPlaniId = stfiche.PAYDEFREF,
                OdemeTahsilatPlaniKodu = stfiche.PAYPLANS?.CODE ?? string.Empty,

                TicariIslemGrubuKodu = stfiche.TRADINGGRP,

                SatisElemaniId = stfiche.SALESMANREF,
                SatisElemaniKodu = stfiche.SLSMAN?.CODE ?? string.Empty,

                ERPIrsaliyeNo = stfiche.FICHENO,

                Tur = stfiche.TRCODE == STFICHE_TRCODE.PERAKENDE_SATIS_IRSALIYESI ? SatisIadeFisiTur.PerakendeSatis : SatisIadeFisiTur.ToptanSatis
            };

            // Foreign-currency totals divide the local totals by the note's rate. A zero rate
            // gives 0 instead of dividing by zero. BrutTutar 110 at rate 5.5 gives 20.
            // NetTutarDoviz is not computed here; it takes TRNET directly.
            fis.BrutTutarDoviz = stfiche.TRRATE == 0 ? 0 : fis.BrutTutar / fis.DovizKuru;
            fis.ToplamIndirimDoviz = stfiche.TRRATE == 0 ? 0 : fis.ToplamIndirim / fis.DovizKuru;
            fis.ToplamKdvDoviz = stfiche.TRRATE == 0 ? 0 : fis.ToplamKdv / fis.DovizKuru;

            // One link entry is added per note, in list order. The invoice id is null and the
            // invoice number empty when the note has no invoice.
            irsaliyeler.ForEach(x => fis.StokFisleri.Add(new SatisIadeFisiERPStokFisi
            {
                IrsaliyeERPId = x.LOGICALREF,
                IrsaliyeNo = x.FICHENO,

                FaturaERPId = x.INVOICE?.LOGICALREF,
                FaturaNo = x.INVOICE?.FICHENO ?? string.Empty
            }));

            // One counter numbers rows across all notes. Numbering continues from one note to the
            // next, and footer rows follow the last body row.
            short siraNo = 1;

            foreach (var item in irsaliyeler)
            {
                // Each note's line numbers must pass SiraNoKontrolEt before any of its lines are
                // converted. On failure, the exception message names the note and includes the
                // check's detail text.
                var (hata, hataDetayMesaji) = SiraNoKontrolu.SiraNoKontrolEt(item.STLINES, s => s.STFICHELNNO);

                if (hata)
                {
                    throw new InvalidOperationException($"{item.FICHENO} numaralı irsaliye fişinde satır numarası hatası bulunmaktadır: {hataDetayMesaji}");
                }

                // The flag is set when a material line is dropped, so the discount, expense and
                // promotion lines after it are dropped too. The next line of any other type clears
                // it. Example: a fully returned material line, a discount, a material line, then a
                // discount keeps only the last two. The flag restarts as false for each note.
                var malzemeOrPromosyonSatirindaOlmayanAltSatirlariAtla = false;

                foreach (var stline in item.STLINES.Where(x => x.GLOBTRANS == STLINE_GLOBTRANS.Normal))
                {
                    if (stline.LINETYPE == STLINE_LINETYPE.Malzeme)
                    {
                        // The remaining quantity is AMOUNT minus RETAMOUNT. For example, 10
                        // delivered with 10 already returned leaves 0, so the line is dropped.
                        if (stline.AMOUNT - stline.RETAMOUNT <= 0)
                        {
                            malzemeOrPromosyonSatirindaOlmayanAltSatirlariAtla = true;
                            continue;
                        }

                        if ((satirIdleri?.Count ?? 0) > 0 && !satirIdleri.Contains(stline.LOGICALREF))
                        {
                            malzemeOrPromosyonSatirindaOlmayanAltSatirlariAtla = true;
                            continue;
                        }
                    }

                    // A discount, expense or promotion line that is not dropped goes to
                    // SatirOlustur. SatirOlustur throws for an expense line, which aborts the
                    // whole build.
                    if (stline.LINETYPE == STLINE_LINETYPE.Iskonto || stline.LINETYPE == STLINE_LINETYPE.Masraf || stline.LINETYPE == STLINE_LINETYPE.Promosyon)
                    {
                        if (malzemeOrPromosyonSatirindaOlmayanAltSatirlariAtla)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        malzemeOrPromosyonSatirindaOlmayanAltSatirlariAtla = false;
                    }

                    var satir = SatirOlustur(item, stline, birimler, blgAmbarlar);

                    satir.SiraNo = siraNo++;

                    fis.Satirlar.Add(satir);
                }
            }

            // Footer discounts are added once, from the first note, because the check above made
            // them the same in type and percent across all notes.
            foreach (var stline in irsaliyeler.First().STLINES.Where(x => x.GLOBTRANS == STLINE_GLOBTRANS.YIRSALINA_GIRSINS))
            {
                var satir = SatirOlustur(irsaliyeler.First(),
                           stline,
                           birimler,
                           blgAmbarlar);

                satir.SiraNo = siraNo++;

                fis.Satirlar.Add(satir);
            }

            return fis;
        }

        /// <summary>
        /// Builds one row from a note line and throws for any line that is not a material,
        /// promotion or discount line. Stock details are looked up only for material and promotion
        /// lines, so discount rows have empty codes and Izleme set to
        /// MalzemeIzlemeTuru.IzlemeYapilmiyor. The target note and invoice fields start empty.
        /// Miktar starts at 0, and PlanlamaMiktari holds the quantity still open for return. The
        /// caller overwrites SiraNo, which is set here from the note's line number.
        /// </summary>
        SatisIadeFisSatiri SatirOlustur(
            LG_FFF_PP_STFICHE irsaliye,
            LG_FFF_PP_STLINE stline,
            List<LG_FFF_UNITSETL> birimler,
            List<L_CAPIWHOUSE> ambarlar)
        {
            if (stline.LINETYPE != STLINE_LINETYPE.Malzeme && stline.LINETYPE != STLINE_LINETYPE.Promosyon && stline.LINETYPE != STLINE_LINETYPE.Iskonto)
            {
                throw new InvalidOperationException("Sadece malzeme, promosyon ve indirim içeren irsaliyeler desteklenmektedir");
            }

            // The ERP context and firm context are requested again for every row.
            var erpUnitOfWork = _selnotia.GetERPContext(_erpVeritabani);

            var firmContext = erpUnitOfWork.GetFirmContext(_firmaNo);

            var stok = stline.LINETYPE == STLINE_LINETYPE.Malzeme || stline.LINETYPE == STLINE_LINETYPE.Promosyon ? firmContext.ITEMS.IdIleBul(stline.STOCKREF) : null;
            var varyant = stline.VARIANTREF > 0 ? firmContext.VARIANT.IdIleBul(stline.VARIANTREF) : null;
            var satisElemani = stline.SALESMANREF > 0 ? erpUnitOfWork.SLSMAN.IdIleBul(stline.SALESMANREF) : null;
            var invoice = irsaliye.INVOICE != null;

            var smiktar = stline.AMOUNT - stline.RETAMOUNT;

            var fisSatir = new SatisIadeFisSatiri
            {
                KaynakIrsaliyeERPId = irsaliye.LOGICALREF,
                KaynakIrsaliyeNo = irsaliye.FICHENO,
                KaynakIrsaliyeSatiriERPId = stline.LOGICALREF,

                KaynakFaturaERPId = invoice ? irsaliye.INVOICE.LOGICALREF : null,
                KaynakFaturaNo = invoice ? irsaliye.INVOICE.FICHENO : string.Empty,
                KaynakFaturaTarihi = invoice ? irsaliye.INVOICE.DATE_ : null,

                KaynakBelgeNo = invoice ? irsaliye.INVOICE.DOCODE : irsaliye.DOCODE,

                IrsaliyeERPId = null,
                FaturaERPId = null,
                IrsaliyeSatiriERPId = null,
                IrsaliyeNo = string.Empty,
                FaturaNo = string.Empty,

                FisAltSatiri = stline.GLOBTRANS == STLINE_GLOBTRANS.YIRSALINA_GIRSINS,
                SiraNo = stline.STFICHELNNO,
                Tur = stline.LINETYPE.Cast<SatisIadeFisSatiriTuru>(),

                UrunId = stline.STOCKREF,
                Kod = stok?.CODE ?? string.Empty,
                Aciklama = stok?.NAME ?? string.Empty,
                Aciklama2 = stok?.NAME3 ?? string.Empty,
                Aciklama3 = stok?.NAME4 ?? string.Empty,

                BirimSetiId = stline.USREF,
                BirimId = stline.UOMREF,
                Birim = birimler.FirstOrDefault(x => x.LOGICALREF == stline.UOMREF)?.NAME ?? string.Empty,

                Carpan1 = stline.UINFO1,
                Carpan2 = stline.UINFO2,

                Izleme = stok != null ? stok.TRACKTYPE.Cast<MalzemeIzlemeTuru>() : MalzemeIzlemeTuru.IzlemeYapilmiyor,

                StokYeriTakibi = stok?.LOCTRACKING == 1,
                Varyantli = stok?.CANCONFIGURE == 1,

                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = varyant?.CODE ?? string.Empty,

                Miktar = 0,
                PlanlamaMiktari = smiktar,

                Oran = stline.DISCPER,

                BirimFiyat = stline.PRICE,
                Tutar = stline.TOTAL,

                DovizTuru = stline.TRCURR.Cast<DovizTuru>(),
                DovizKuru = stline.TRRATE,
                DovizKuruTarihi = DateTime.Now.Date,
                DovizKuruRaporlama = stline.REPORTRATE,

                BirimFiyatDoviz = 0,
                TutarDoviz = 0,

                KdvOrani = stline.VAT,
                KdvMatrahi = stline.VATMATRAH,
                KdvMatrahiDoviz = 0,
                KdvTutari = stline.VATAMNT,
                KdvTutariDoviz = 0,

                NetTutar = stline.LINENET,
                NetTutarDoviz = 0,

                SatirAciklamasi = stline.LINEEXP,

                HareketOzelKodu = stline.SPECODE,
                HareketOzelKodu2 = stline.SPECODE2,
                GirisIzlemeNumarasi = stline.OUTPUTIDCODE,
                AmbarNo = stline.SOURCEINDEX,
                AmbarAdi = ambarlar.FirstOrDefault(x => x.NR == stline.SOURCEINDEX)?.NAME ?? string.Empty,

                SatisElemaniId = stline.SALESMANREF,
                SatisElemaniKodu = satisElemani?.CODE ?? string.Empty,

                Guid = Guid.NewGuid().ToString().ToLower()
            };

                // Foreign-currency row amounts divide each local amount by the line's own rate,
                // giving 0 when the rate is 0. For example, a price of 55 at rate 5.5 gives 10.
                fisSatir.BirimFiyatDoviz = fisSatir.DovizKuru == 0 ? 0 : fisSatir.BirimFiyat / fisSatir.DovizKuru;
                fisSatir.TutarDoviz = fisSatir.DovizKuru == 0 ? 0 : fisSatir.Tutar / fisSatir.DovizKuru;
                fisSatir.KdvMatrahiDoviz = fisSatir.DovizKuru == 0 ? 0 : fisSatir.KdvMatrahi / fisSatir.DovizKuru;
                fisSatir.KdvTutariDoviz = fisSatir.DovizKuru == 0 ? 0 : fisSatir.KdvTutari / fisSatir.DovizKuru;
                fisSatir.NetTutarDoviz = fisSatir.DovizKuru == 0 ? 0 : fisSatir.NetTutar / fisSatir.DovizKuru;

            return fisSatir;
        }
    }
}
