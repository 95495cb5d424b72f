/*
 * Builds a pending purchase-return document from one or more ERP stock slips, and from their
 * invoices when the slips have them. Olustur first checks that every slip matches the first one on
 * client, branch, currency settings, invoice and below-line discounts. It then fills the header
 * from the first slip alone. After that it turns each slip's still-returnable product lines into
 * return lines through SatirOlustur, numbering them from 1. Last come the first slip's below-line
 * discount lines. ERP lookups go through the unit of work passed to the constructor, scoped by the
 * stored database, firm and period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Storage;

using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class StokFisiSatinAlmaIadeFisi
    {
        /// <summary>
        /// Unit of work that supplies the ERP contexts used for every lookup and the system
        /// parameters read when the header is built.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;

        /// <summary>
        /// Name of the ERP database; each call to GetERPContext is given this value.
        /// </summary>
        private readonly string _erpVeritabani;

        /// <summary>
        /// Firm number that scopes the firm context and the branch and warehouse lists; it is also
        /// copied to the header.
        /// </summary>
        private readonly short _firmaNo;

        /// <summary>
        /// Period number, used only for the header and for reading system parameters.
        /// </summary>
        private readonly short _donemNo;

        public StokFisiSatinAlmaIadeFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo)
        {
            _selnotia = selnotia;
            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Returns a new document with status Beklemede and ERPFisiIslendi false. When satirIdleri
        /// is null or empty, every open material line is taken; otherwise only material lines whose
        /// LOGICALREF is in the list are taken. An empty or null slip list throws
        /// ArgumentException, and any mismatch between slips throws InvalidOperationException
        /// before anything is loaded.
        /// </summary>
        public SatinAlmaIadeFisi Olustur(List<LG_FFF_PP_STFICHE> irsaliyeler, List<int> satirIdleri, SatinAlmaIadeFisiIslem islem)
        {
            if (irsaliyeler == null || irsaliyeler.Count == 0)
            {
                throw new ArgumentException(nameof(irsaliyeler));
            }
            LG_FFF_PP_STFICHE stfiche = irsaliyeler.First();
            // Whether the first slip has an invoice decides the rule for all of them: either every
            // slip has the same invoice, or none has one. A slip with an invoice after a first
            // slip without one is rejected as well.
            bool faturaVar = stfiche.INVOICE != null;
            foreach (LG_FFF_PP_STFICHE irsaliye in irsaliyeler)
            {
                if (irsaliye.CLIENTREF != stfiche.CLIENTREF)
                {
                    throw new InvalidOperationException("Aynı cariye ait olmayan irsaliye fişlerinden satın alma iadesi yapılamaz");
                }
                if (irsaliye.BRANCH != stfiche.BRANCH)
                {
                    throw new InvalidOperationException("Aynı işyerine ait olmayan irsaliye fişlerinden satın alma iadesi yapılamaz");
                }
                if (irsaliye.GENEXCTYP != stfiche.GENEXCTYP)
                {
                    throw new InvalidOperationException("Para birimi (genel) aynı olmayan irsaliyeler için satın alma iade fişi oluşturulamaz");
                }
                if (irsaliye.LINEEXCTYP != stfiche.LINEEXCTYP)
                {
                    throw new InvalidOperationException("Para birimi (satırlar) aynı olmayan irsaliyeler için satın alma iade fişi oluşturulamaz");
                }
                // The currency check treats TRY the same as 0. A slip whose TRCURR is TRY and a
                // slip whose TRCURR is 0 therefore count as the same currency.
                if ((((int)irsaliye.TRCURR == (int)CURTYPE.TRY) ? 0 : (int)irsaliye.TRCURR) != (((int)stfiche.TRCURR == (int)CURTYPE.TRY) ? 0 : (int)stfiche.TRCURR))
                {
                    throw new InvalidOperationException("Aynı döviz türünden olmayan irsaliye fişlerinden satın alma iadesi yapılamaz");
                }
                if (faturaVar)
                {
                    if (irsaliye.INVOICE == null)
                    {
                        throw new InvalidOperationException("Fatura seçilmiş irsaliyelerle fatura seçilmemiş irsaliyeler karıştırılamaz");
                    }
                    if (irsaliye.INVOICE.LOGICALREF != stfiche.INVOICE.LOGICALREF)
                    {
                        throw new InvalidOperationException("Farklı faturalara ait irsaliyeler için satın alma iade fişi oluşturulamaz");
                    }
                }
                else if (irsaliye.INVOICE != null)
                {
                    throw new InvalidOperationException("Fatura seçilmiş irsaliyelerle fatura seçilmemiş irsaliyeler karıştırılamaz");
                }
                // Below-line discounts are compared by position. Each slip needs the same number
                // of them, and each position must match on LINETYPE and DISCPER. This is what lets
                // the end of the method copy these lines from the first slip only. The first slip
                // is also compared with itself, which always passes.
                List<LG_FFF_PP_STLINE> ilkIndirimler = (from x in stfiche.STLINES
                                                        where x.GLOBTRANS == STLINE_GLOBTRANS.Indirim_Satir_Alti
                                                        select x).ToList();
                List<LG_FFF_PP_STLINE> indirimler = (from x in irsaliye.STLINES
                                                     where x.GLOBTRANS == STLINE_GLOBTRANS.Indirim_Satir_Alti
                                                     select x).ToList();
                if (ilkIndirimler.Count != indirimler.Count)
                {
                    throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satın alma iadesi yapılamaz");
                }
                for (int i = 0; i < ilkIndirimler.Count; i++)
                {
                    if (ilkIndirimler[i].LINETYPE != indirimler[i].LINETYPE)
                    {
                        throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satın alma iadesi yapılamaz");
                    }
                    if (ilkIndirimler[i].DISCPER != indirimler[i].DISCPER)
                    {
                        throw new InvalidOperationException("Seçilen irsaliyelerin satır altı indirimleri farklı olduğu için satın alma iadesi yapılamaz");
                    }
                }
            }
            // Lookup data is loaded once and shared by every line. The branch and warehouse lists
            // are filtered by firm, and the unit list is given to SatirOlustur to resolve unit
            // names.
            FirmContext firmContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            List<L_CAPIDIV> isyerleri = _selnotia.GetERPContext(_erpVeritabani).CAPIDIV.FirmaNoIleBul(_firmaNo);
            List<L_CAPIWHOUSE> ambarlar = _selnotia.GetERPContext(_erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
            List<LG_FFF_UNITSETL> birimler = firmContext.UNITSETL.Listele();
            // A CLIENTREF of 0 or less means no client, so the client code and title become empty
            // strings.
            LG_FFF_CLCARD cari = ((stfiche.CLIENTREF > 0) ? firmContext.CLCARD.IdIleBul(stfiche.CLIENTREF) : null);
            SatinAlmaIadeFisi satinAlmaIadeFisi = new SatinAlmaIadeFisi
            {
                ERPVeritabani = _erpVeritabani,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                Durum = SatinAlmaIadeFisiDurumu.Beklemede,
                SELNOTIAStokYeriKontrolTuru = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).VarsayilanSELNOTIAStokYeriKontrolTuru,
                ERPFisiIslendi = false,
                FisTarihi = DateTime.Now
            };
            // The slip number is "SAI" followed by the current time down to the second.
            satinAlmaIadeFisi.FisNo = "SAI" + DateTime.Now.ToString("yyMMddHHmmss");
            // When the slips have an invoice, the invoice's document code is used, so the return
            // points to the invoice rather than to the delivery slip.
            satinAlmaIadeFisi.BelgeNo = (faturaVar ? stfiche.INVOICE.DOCODE : stfiche.DOCODE);
            satinAlmaIadeFisi.OzelKod = stfiche.SPECODE;
            satinAlmaIadeFisi.CariId = stfiche.CLIENTREF;
            satinAlmaIadeFisi.CariKod = cari?.CODE ?? string.Empty;
            satinAlmaIadeFisi.CariUnvan = cari?.DEFINITION_ ?? string.Empty;
            satinAlmaIadeFisi.IsyeriNo = stfiche.BRANCH;
            // First throws InvalidOperationException when the branch or warehouse number of the
            // first slip is not in the firm's list. This differs from the line warehouse lookup,
            // which falls back to an empty name.
            satinAlmaIadeFisi.IsyeriAdi = isyerleri.First((L_CAPIDIV x) => x.NR == stfiche.BRANCH).NAME;
            satinAlmaIadeFisi.AmbarNo = stfiche.SOURCEINDEX;
            satinAlmaIadeFisi.AmbarAdi = ambarlar.First((L_CAPIWHOUSE x) => x.NR == stfiche.SOURCEINDEX).NAME;
            satinAlmaIadeFisi.KdvDahil = false;
            satinAlmaIadeFisi.DovizTuruGenel = (DovizTuruGenel)stfiche.GENEXCTYP;
            satinAlmaIadeFisi.DovizTuruSatirlar = (DovizTuruSatirlar)stfiche.LINEEXCTYP;
            satinAlmaIadeFisi.DovizTuru = stfiche.TRCURR.Cast<DovizTuru>();
            satinAlmaIadeFisi.DovizKuru = stfiche.TRRATE;
            satinAlmaIadeFisi.DovizKuruRaporlama = stfiche.REPORTRATE;
            // Header totals come from the first slip only, not summed over all slips. Gross is net
            // minus VAT plus discounts, for example 1130 - 180 + 50 = 1000.
            satinAlmaIadeFisi.BrutTutar = stfiche.NETTOTAL - stfiche.TOTALVAT + stfiche.TOTALDISCOUNTS;
            satinAlmaIadeFisi.ToplamEkIndirim = stfiche.ADDDISCOUNTS;
            satinAlmaIadeFisi.ToplamIndirim = stfiche.TOTALDISCOUNTS;
            satinAlmaIadeFisi.ToplamKdv = stfiche.TOTALVAT;
            satinAlmaIadeFisi.NetTutar = stfiche.NETTOTAL;
            satinAlmaIadeFisi.BrutTutarDoviz = 0.0;
            satinAlmaIadeFisi.ToplamIndirimDoviz = 0.0;
            satinAlmaIadeFisi.ToplamKdvDoviz = 0.0;
            satinAlmaIadeFisi.NetTutarDoviz = stfiche.TRNET;
            // Foreign-currency header amounts divide the local amounts by the first slip's rate,
            // and a rate of 0 gives 0. For example, a gross of 1000 at rate 25 gives 40. The net
            // foreign amount is taken from TRNET and is not computed.
            satinAlmaIadeFisi.BrutTutarDoviz = ((stfiche.TRRATE == 0.0) ? 0.0 : (satinAlmaIadeFisi.BrutTutar / satinAlmaIadeFisi.DovizKuru));
            satinAlmaIadeFisi.ToplamIndirimDoviz = ((stfiche.TRRATE == 0.0) ? 0.0 : (satinAlmaIadeFisi.ToplamIndirim / satinAlmaIadeFisi.DovizKuru));
            satinAlmaIadeFisi.ToplamKdvDoviz = ((stfiche.TRRATE == 0.0) ? 0.0 : (satinAlmaIadeFisi.ToplamKdv / satinAlmaIadeFisi.DovizKuru));
            satinAlmaIadeFisi.Islem = islem;
            satinAlmaIadeFisi.GenelAciklama1 = stfiche.GENEXP1 ?? string.Empty;
            satinAlmaIadeFisi.GenelAciklama2 = stfiche.GENEXP2 ?? string.Empty;
            satinAlmaIadeFisi.GenelAciklama3 = stfiche.GENEXP3 ?? string.Empty;
            satinAlmaIadeFisi.GenelAciklama4 = stfiche.GENEXP4 ?? string.Empty;
            satinAlmaIadeFisi.GenelAciklama5 = stfiche.GENEXP5 ?? string.Empty;
            satinAlmaIadeFisi.GenelAciklama6 = stfiche.GENEXP6 ?? string.Empty;
            satinAlmaIadeFisi.TicariIslemGrubuKodu = stfiche.TRADINGGRP;
            satinAlmaIadeFisi.ERPIrsaliyeNo = stfiche.FICHENO;
            // Records one link entry for each source slip, with its invoice reference when it has
            // one, so the return keeps track of all the slips it was built from.
            irsaliyeler.ForEach(delegate (LG_FFF_PP_STFICHE x)
            {
                satinAlmaIadeFisi.StokFisleri.Add(new SatinAlmaIadeFisiERPStokFisi
                {
                    IrsaliyeERPId = x.LOGICALREF,
                    IrsaliyeNo = x.FICHENO,
                    FaturaERPId = x.INVOICE?.LOGICALREF,
                    FaturaNo = x.INVOICE?.FICHENO ?? string.Empty
                });
            });
            // Line numbers run on across all slips. Two slips with three kept lines each give
            // numbers 1 to 6, followed by the discount lines.
            short siraNo = 1;
            foreach (LG_FFF_PP_STFICHE irsaliye in irsaliyeler)
            {
                // Each slip's own line numbers are checked first. Any error aborts the whole build
                // and names the slip in the message.
                var (hataVar, hata) = irsaliye.STLINES.SiraNoKontrolEt((LG_FFF_PP_STLINE s) => s.STFICHELNNO);
                if (hataVar)
                {
                    throw new InvalidOperationException(irsaliye.FICHENO + " numaralı irsaliye fişinde satır numarası hatası bulunmaktadır: " + hata);
                }
                // The flag is reset for each slip. It carries the skip decision from a material
                // line to the promotion, discount and expense-VAT lines that follow it, so those
                // extra lines leave together with their item.
                bool atla = false;
                foreach (LG_FFF_PP_STLINE stline in irsaliye.STLINES.Where((LG_FFF_PP_STLINE x) => x.GLOBTRANS == STLINE_GLOBTRANS.Urun))
                {
                    if (stline.LINETYPE == STLINE_LINETYPE.Malzeme)
                    {
                        // A line whose received amount minus the amount already returned is 0 or
                        // less has nothing left to return. For example, 5 received and 5 returned
                        // gives 0, so the line is skipped.
                        if (stline.AMOUNT - stline.RETAMOUNT <= 0.0)
                        {
                            atla = true;
                            continue;
                        }
                        if (satirIdleri?.Count > 0 && !satirIdleri.Contains(stline.LOGICALREF))
                        {
                            atla = true;
                            continue;
                        }
                    }
                    // Any line type other than promotion, discount and expense-VAT clears the skip
                    // flag and is kept. The three dependent types are kept only when the line they
                    // follow was kept. Example: open material, promotion, fully returned material,
                    // discount keeps the first two and skips the last two. Kept line types other
                    // than material, promotion and discount make SatirOlustur throw.
                    if (stline.LINETYPE != STLINE_LINETYPE.Promosyon_Malzeme && stline.LINETYPE != STLINE_LINETYPE.Iskonto_Malzeme && stline.LINETYPE != STLINE_LINETYPE.MasrafKDV_Malzeme)
                    {
                        atla = false;
                    }
                    else if (atla)
                    {
                        continue;
                    }
                    // SatirOlustur sets SiraNo from the ERP line number, and the next line
                    // overwrites it with the running number of the return.
                    SatinAlmaIadeFisSatiri satinAlmaIadeFisSatiri = SatirOlustur(irsaliye, stline, birimler, ambarlar);
                    satinAlmaIadeFisSatiri.SiraNo = siraNo++;
                    satinAlmaIadeFisi.Satirlar.Add(satinAlmaIadeFisSatiri);
                }
            }
            // Below-line discounts are added once, from the first slip, after all product lines.
            // The loop above skips them because it keeps only lines marked Urun.
            foreach (LG_FFF_PP_STLINE altSatir in (from x in irsaliyeler.First().STLINES
                                                   where x.GLOBTRANS == STLINE_GLOBTRANS.Indirim_Satir_Alti
                                                   select x))
            {
                SatinAlmaIadeFisSatiri altFisSatiri = SatirOlustur(irsaliyeler.First(), altSatir, birimler, ambarlar);
                altFisSatiri.SiraNo = siraNo++;
                satinAlmaIadeFisi.Satirlar.Add(altFisSatiri);
            }
            return satinAlmaIadeFisi;
        }

        /// <summary>
        /// Maps one ERP slip line to a return line. The source slip, line and invoice references
        /// are filled in. The target delivery slip and invoice fields start null or empty. Only
        /// material, promotion and discount line types are accepted; any other type throws
        /// InvalidOperationException.
        /// </summary>
        private SatinAlmaIadeFisSatiri SatirOlustur(LG_FFF_PP_STFICHE irsaliye, LG_FFF_PP_STLINE stline, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar)
        {
            if (stline.LINETYPE != STLINE_LINETYPE.Malzeme && stline.LINETYPE != STLINE_LINETYPE.Promosyon_Malzeme && stline.LINETYPE != STLINE_LINETYPE.Iskonto_Malzeme)
            {
                throw new InvalidOperationException("Sadece malzeme, promosyon ve indirim içeren irsaliyeler desteklenmektedir");
            }
            LogoContext erpContext = _selnotia.GetERPContext(_erpVeritabani);
            FirmContext firmContext = erpContext.GetFirmContext(_firmaNo);
            // A discount line has no item, so its code and descriptions are empty and its tracking
            // falls back to IzlemeYapilmiyor. Variant and salesman are looked up only for
            // references greater than 0.
            LG_FFF_ITEMS malzeme = ((stline.LINETYPE == STLINE_LINETYPE.Malzeme || stline.LINETYPE == STLINE_LINETYPE.Promosyon_Malzeme) ? firmContext.ITEMS.IdIleBul(stline.STOCKREF) : null);
            LG_FFF_VARIANT varyant = ((stline.VARIANTREF > 0) ? firmContext.VARIANT.IdIleBul(stline.VARIANTREF) : null);
            LG_SLSMAN satisElemani = ((stline.SALESMANREF > 0) ? erpContext.SLSMAN.IdIleBul(stline.SALESMANREF) : null);
            bool faturaVar = irsaliye.INVOICE != null;
            // The quantity to return is what is still open on the line. For example, 10 received
            // with 4 already returned gives 6, while IrsaliyeMiktari keeps the 10.
            double miktar = stline.AMOUNT - stline.RETAMOUNT;
            SatinAlmaIadeFisSatiri satinAlmaIadeFisSatiri = new SatinAlmaIadeFisSatiri
            {
                KaynakIrsaliyeERPId = irsaliye.LOGICALREF,
                KaynakIrsaliyeNo = irsaliye.FICHENO,
                KaynakIrsaliyeSatiriERPId = stline.LOGICALREF,
                KaynakFaturaERPId = (faturaVar ? new int?(irsaliye.INVOICE.LOGICALREF) : ((int?)null)),
                KaynakFaturaNo = (faturaVar ? irsaliye.INVOICE.FICHENO : string.Empty),
                KaynakFaturaTarihi = (faturaVar ? new DateTime?(irsaliye.INVOICE.DATE_) : null),
                KaynakBelgeNo = (faturaVar ? irsaliye.INVOICE.DOCODE : irsaliye.DOCODE),
                IrsaliyeERPId = null,
                FaturaERPId = null,
                IrsaliyeSatiriERPId = null,
                IrsaliyeNo = string.Empty,
                FaturaNo = string.Empty,
                FisAltSatiri = (stline.GLOBTRANS == STLINE_GLOBTRANS.Indirim_Satir_Alti),
                SiraNo = stline.STFICHELNNO,
                Tur = stline.LINETYPE.Cast<SatinAlmaIadeFisSatiriTuru>(),
                UrunId = stline.STOCKREF,
                Kod = (malzeme?.CODE ?? string.Empty),
                Aciklama = (malzeme?.NAME ?? string.Empty),
                Aciklama2 = (malzeme?.NAME3 ?? string.Empty),
                Aciklama3 = (malzeme?.NAME4 ?? string.Empty),
                BirimSetiId = stline.USREF,
                BirimId = stline.UOMREF,
                Birim = (birimler.FirstOrDefault((LG_FFF_UNITSETL x) => x.LOGICALREF == stline.UOMREF)?.NAME ?? string.Empty),
                Carpan1 = stline.UINFO1,
                Carpan2 = stline.UINFO2,
                Izleme = ((malzeme != null) ? malzeme.TRACKTYPE.Cast<MalzemeIzlemeTuru>() : MalzemeIzlemeTuru.IzlemeYapilmiyor),
                StokYeriTakibi = (malzeme?.LOCTRACKING == 1),
                Varyantli = (malzeme?.CANCONFIGURE == 1),
                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = (varyant?.CODE ?? string.Empty),
                Miktar = miktar,
                PlanlamaMiktari = miktar,
                IrsaliyeMiktari = stline.AMOUNT,
                Oran = stline.DISCPER,
                BirimFiyat = stline.PRICE,
                Tutar = stline.TOTAL,
                DovizTuru = stline.TRCURR.Cast<DovizTuru>(),
                DovizKuru = stline.TRRATE,
                DovizKuruTarihi = DateTime.Now.Date,
                DovizKuruRaporlama = stline.REPORTRATE,
                BirimFiyatDoviz = 0.0,
                TutarDoviz = 0.0,
                KdvOrani = stline.VAT,
                KdvMatrahi = stline.VATMATRAH,
                KdvMatrahiDoviz = 0.0,
                KdvTutari = stline.VATAMNT,
                KdvTutariDoviz = 0.0,
                NetTutar = stline.LINENET,
                NetTutarDoviz = 0.0,
                SatirAciklamasi = stline.LINEEXP,
                HareketOzelKodu = stline.SPECODE,
                HareketOzelKodu2 = stline.SPECODE2,
                CikisIzlemeNumarasi = stline.OUTPUTIDCODE,
                AmbarNo = stline.SOURCEINDEX,
                AmbarAdi = (ambarlar.FirstOrDefault((L_CAPIWHOUSE x) => x.NR == stline.SOURCEINDEX)?.NAME ?? string.Empty),
                SatisElemaniId = stline.SALESMANREF,
                SatisElemaniKodu = (satisElemani?.CODE ?? string.Empty),
                Guid = Guid.NewGuid().ToString().ToLower()
            };
            // Foreign amounts are computed after the initializer because they read the line fields
            // it set. Each one is the local amount divided by the line's own rate. For example, a
            // net of 250 at rate 25 gives 10, and a rate of 0 gives 0.
            satinAlmaIadeFisSatiri.BirimFiyatDoviz = ((satinAlmaIadeFisSatiri.DovizKuru == 0.0) ? 0.0 : (satinAlmaIadeFisSatiri.BirimFiyat / satinAlmaIadeFisSatiri.DovizKuru));
            satinAlmaIadeFisSatiri.TutarDoviz = ((satinAlmaIadeFisSatiri.DovizKuru == 0.0) ? 0.0 : (satinAlmaIadeFisSatiri.Tutar / satinAlmaIadeFisSatiri.DovizKuru));
            satinAlmaIadeFisSatiri.KdvMatrahiDoviz = ((satinAlmaIadeFisSatiri.DovizKuru == 0.0) ? 0.0 : (satinAlmaIadeFisSatiri.KdvMatrahi / satinAlmaIadeFisSatiri.DovizKuru));
            satinAlmaIadeFisSatiri.KdvTutariDoviz = ((satinAlmaIadeFisSatiri.DovizKuru == 0.0) ? 0.0 : (satinAlmaIadeFisSatiri.KdvTutari / satinAlmaIadeFisSatiri.DovizKuru));
            satinAlmaIadeFisSatiri.NetTutarDoviz = ((satinAlmaIadeFisSatiri.DovizKuru == 0.0) ? 0.0 : (satinAlmaIadeFisSatiri.NetTutar / satinAlmaIadeFisSatiri.DovizKuru));
            return satinAlmaIadeFisSatiri;
        }
    }
}
