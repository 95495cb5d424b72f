/*
 * Turns ERP order slips into a goods-issue slip (MalCikisFisi), either building a new one with
 * Olustur or appending further orders to an existing one with MevcutFiseEkle. Both paths first
 * reject order sets that differ in client, branch, currency settings or footer discounts. They
 * then record each order as a reference and copy each open order line with quantity left through
 * SatirOlustur. Body lines are kept ahead of footer (FisAltSatiri) lines, so footer discounts stay
 * at the end of the slip. The ERP database name, firm and period fixed at construction select
 * which ERP context every lookup reads from.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    public class SiparisMalCikisFisi
    {
        /// <summary>
        /// Source of ERP contexts and system parameters. _erpVeritabani, _firmaNo and _donemNo are
        /// copied onto new slips and select the ERP context, firm context and system parameters
        /// read here.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        public SiparisMalCikisFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo)
        {
            _selnotia = selnotia;
            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Needs a non-empty list, because First throws otherwise; both callers check this first.
        /// Every order is compared to the first one, so one mismatch anywhere stops the whole set.
        /// Footer lines (GLOBTRANS == 1) must match pairwise in position, line type and discount
        /// rate, because Olustur copies the footer only from the first order.
        /// </summary>
        private void SiparislerArasiKontrol(List<LG_FFF_PP_ORFICHE> siparisler)
        {
            var ilkSiparis = siparisler.First();

            foreach (var siparis in siparisler)
            {
                if (siparis.CLIENTREF != ilkSiparis.CLIENTREF)
                    throw new InvalidOperationException("Aynı cariye ait olmayan sipariş fişlerinden mal çıkış yapılamaz");
                if (siparis.BRANCH != ilkSiparis.BRANCH)
                    throw new InvalidOperationException("Aynı işyerine ait olmayan sipariş fişlerinden mal çıkış yapılamaz");
                if (siparis.GENEXCTYP != ilkSiparis.GENEXCTYP)
                    throw new InvalidOperationException("Para birimi (genel) aynı olmayan siparişler için mal kabul fişi oluşturulamaz");
                if (siparis.LINEEXCTYP != ilkSiparis.LINEEXCTYP)
                    throw new InvalidOperationException("Para birimi (satırlar) aynı olmayan siparişler için mal kabul fişi oluşturulamaz");
                // Currency TRY is folded to 0 on both sides, so an order stored with the TRY code
                // and one stored with 0 count as the same currency; any other codes must match
                // exactly.
                if (((int)siparis.TRCURR == (int)CURTYPE.TRY ? 0 : (int)siparis.TRCURR) != ((int)ilkSiparis.TRCURR == (int)CURTYPE.TRY ? 0 : (int)ilkSiparis.TRCURR))
                    throw new InvalidOperationException("Aynı döviz türünden olmayan sipariş fişlerinden mal çıkış yapılamaz");

                var ilkSiparisSatirlariIskontolu = ilkSiparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
                var siparisSatirlariIskontolu = siparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
                if (ilkSiparisSatirlariIskontolu.Count != siparisSatirlariIskontolu.Count)
                    throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal çıkış yapılamaz");

                // Comparison is by position, so the same discounts in a different sequence still
                // fail.
                for (int i = 0; i < ilkSiparisSatirlariIskontolu.Count; i++)
                {
                    if (ilkSiparisSatirlariIskontolu[i].LINETYPE != siparisSatirlariIskontolu[i].LINETYPE)
                        throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal çıkış yapılamaz");
                    if (ilkSiparisSatirlariIskontolu[i].DISCPER != siparisSatirlariIskontolu[i].DISCPER)
                        throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal çıkış yapılamaz");
                }
            }
        }

        /// <summary>
        /// Same checks as SiparislerArasiKontrol, but against the header and footer lines already
        /// on the slip instead of the first order. Appended orders therefore cannot change the
        /// slip's client, branch, currency or footer discounts.
        /// </summary>
        private void MevcutFisIleSiparisKontrol(MalCikisFisi mevcutFis, List<LG_FFF_PP_ORFICHE> siparisler)
        {
            foreach (var siparis in siparisler)
            {
                if (siparis.CLIENTREF != mevcutFis.CariId)
                    throw new InvalidOperationException("Mevcut fiş ile aynı cariye ait olmayan sipariş fişlerinden mal çıkış yapılamaz");
                if (siparis.BRANCH != mevcutFis.IsyeriNo)
                    throw new InvalidOperationException("Mevcut fiş ile aynı işyerine ait olmayan sipariş fişlerinden mal çıkış yapılamaz");
                if (siparis.GENEXCTYP != (int)mevcutFis.DovizTuruGenel)
                    throw new InvalidOperationException("Para birimi (genel) mevcut fiş ile aynı olmayan siparişler için mal çıkış fişine ekleme yapılamaz");
                if (siparis.LINEEXCTYP != (int)mevcutFis.DovizTuruSatirlar)
                    throw new InvalidOperationException("Para birimi (satırlar) mevcut fiş ile aynı olmayan siparişler için mal çıkış fişine ekleme yapılamaz");
                // Here TRCURR is cast straight to DovizTuru with no TRY folding.
                if (siparis.TRCURR.Cast<DovizTuru>() != mevcutFis.DovizTuru)
                    throw new InvalidOperationException("Mevcut fiş ile aynı döviz türünden olmayan sipariş fişlerinden mal çıkış fişine ekleme yapılamaz");

                // The slip's footer lines take the place of the first order's GLOBTRANS == 1 lines
                // and are matched by position; Tur and LINETYPE are compared as integers.
                var mevcutSatirlar = mevcutFis.Satirlar.Where(x => x.FisAltSatiri).ToList();
                var siparisSatirlariIskontolu = siparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
                if (mevcutSatirlar.Count != siparisSatirlariIskontolu.Count)
                    throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");

                for (int i = 0; i < mevcutSatirlar.Count; i++)
                {
                    if ((int)mevcutSatirlar[i].Tur != (int)siparisSatirlariIskontolu[i].LINETYPE)
                        throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");
                    if (mevcutSatirlar[i].Oran != siparisSatirlariIskontolu[i].DISCPER)
                        throw new InvalidOperationException("Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");
                }
            }
        }

        private void SiparisSatirlariniEkle(MalCikisFisi malCikisFisi, List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar)
        {
            // Starts at 1 on a slip with no body lines; Max is only evaluated when at least one
            // exists.
            short siraNo = malCikisFisi.Satirlar.Any(x => !x.FisAltSatiri) ? (short)(malCikisFisi.Satirlar.Where(x => !x.FisAltSatiri).Max(x => x.SiraNo) + 1) : (short)1;

            foreach (var siparis in siparisler)
            {
                (var hata, var hataMesaji) = SiraNoKontrolu.SiraNoKontrolEt(siparis.Satirlar, s => s.LINENO_);
                // SiraNoKontrolEt validates the order's LINENO_ values. Any reported problem
                // aborts the call with the order number in the message, before any line of that
                // order is added.
                if (hata)
                    throw new InvalidOperationException($"{siparis.FICHENO} numaralı sipariş fişinde satır numarası hatası bulunmaktadır: {hataMesaji}");

                // atla carries across lines. When a material line is skipped, the promotion,
                // Indirim and Iskonto lines after it are skipped too, and atla is reset only when
                // a line gets past the skip checks.
                var atla = false;
                foreach (var orfline in siparis.Satirlar.Where(x => x.GLOBTRANS == 0))
                {
                    // Material lines are skipped if already on the slip, closed, fully shipped
                    // (AMOUNT <= SHIPPEDAMOUNT), or left out of a non-empty satirIdleri. A null or
                    // empty satirIdleri takes every line.
                    if (orfline.LINETYPE == ORFLINE_LINETYPE.Malzeme)
                    {
                        if (malCikisFisi.Satirlar.Any(x => x.SiparisSatiriERPId == orfline.LOGICALREF))
                        {
                            atla = true;
                            continue;
                        }

                        if (orfline.CLOSED == 1)
                        {
                            atla = true;
                            continue;
                        }

                        if (orfline.AMOUNT <= orfline.SHIPPEDAMOUNT)
                        {
                            atla = true;
                            continue;
                        }

                        if (satirIdleri?.Count > 0 && !satirIdleri.Contains(orfline.LOGICALREF))
                        {
                            atla = true;
                            continue;
                        }
                    }

                    // Example: closed material A, then promotion P, then material B. A and P are
                    // skipped, while B is taken and clears atla. Lines not skipped here go on to
                    // SatirOlustur, which throws for any type other than Malzeme, Promosyon and
                    // Iskonto.
                    if ((orfline.LINETYPE == ORFLINE_LINETYPE.Promosyon || orfline.LINETYPE == ORFLINE_LINETYPE.Indirim || orfline.LINETYPE == ORFLINE_LINETYPE.Iskonto) && atla)
                        continue;

                    atla = false;

                    // Quantity of this order line already used elsewhere, as supplied by the
                    // caller; a line with no entry counts as 0 used.
                    var kullanilanMiktarDto = kullanilanMiktarlar.FirstOrDefault(x => x.SiparisSatiriErpId == orfline.LOGICALREF);
                    var kullanilanMiktar = kullanilanMiktarDto?.KullanilanMiktar ?? 0;

                    var malCikisSatiri = SatirOlustur(orfline, birimler, ambarlar, kullanilanMiktar);
                    // A null line means nothing remains to issue; atla is set so that the
                    // promotions and discounts following it are dropped as well.
                    if (malCikisSatiri == null)
                    {
                        atla = true;
                        continue;
                    }

                    malCikisSatiri.SiraNo = siraNo++;
                    // Looked up for each line because the footer's position moves as lines are
                    // inserted.
                    var fisAltIndex = malCikisFisi.Satirlar.FindIndex(x => x.FisAltSatiri);
                    if (fisAltIndex >= 0)
                        malCikisFisi.Satirlar.Insert(fisAltIndex, malCikisSatiri);
                    else
                        malCikisFisi.Satirlar.Add(malCikisSatiri);
                }
            }
        }

        /// <summary>
        /// Records each order once on the slip, keyed by LOGICALREF, so appending the same order
        /// again adds no duplicate reference.
        /// </summary>
        private void SiparisReferanslariniEkle(MalCikisFisi malCikisFisi, List<LG_FFF_PP_ORFICHE> siparisler)
        {
            foreach (var siparis in siparisler)
            {
                if (!malCikisFisi.Siparisler.Any(x => x.SiparisERPId == siparis.LOGICALREF))
                {
                    malCikisFisi.Siparisler.Add(new MalCikisFisiERPSiparis
                    {
                        SiparisERPId = siparis.LOGICALREF,
                        SiparisNo = siparis.FICHENO,
                    });
                }
            }
        }

        /// <summary>
        /// Builds a new pending wholesale goods-issue slip. Header values, including document
        /// number, client, branch, warehouse, currency, totals, explanations, payment plan and
        /// salesman, are taken from the first order only. The check below requires the other orders
        /// to share client, branch and currency.
        /// </summary>
        public MalCikisFisi Olustur(List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar, MalCikisFisiIslem islem)
        {
            // A null or empty list is rejected before First is reached in the checks.
            if (siparisler == null || siparisler.Count == 0)
                throw new ArgumentException("siparisler");

            SiparislerArasiKontrol(siparisler);

            var ilkSiparis = siparisler.First();
            // Reference data is loaded once and passed down, so SatirOlustur resolves unit and
            // warehouse names from these lists instead of querying per line.
            var logoEkip = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            var ambarlar = _selnotia.GetERPContext(_erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
            var birimler = logoEkip.UNITSETL.Listele();
            // A reference of 0 or less means none is set; the lookup is skipped and the code,
            // title and address fields fall back to empty strings.
            var cari = ilkSiparis.CLIENTREF > 0 ? logoEkip.CLCARD.IdIleBul(ilkSiparis.CLIENTREF) : null;
            var sevkiyatAdresi = ilkSiparis.SHIPINFOREF > 0 ? logoEkip.SHIPINFO.IdIleBul(ilkSiparis.SHIPINFOREF) : null;
            var isyerleri = _selnotia.GetERPContext(_erpVeritabani).CAPIDIV.FirmaNoIleBul(_firmaNo);

            // FisNo is the fixed prefix followed by the current time as twelve digits
            // (yyMMddHHmmss), so it changes only once per second. BrutTutar is net total minus
            // VAT. Branch and warehouse names use First, which throws if the first order's BRANCH
            // or SOURCEINDEX is missing from the firm's lists.
            var malCikisFisi = new MalCikisFisi
            {
                ERPVeritabani = _erpVeritabani,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,

                Durum = MalCikisFisiDurumu.Beklemede,
                SELNOTIAStokYeriKontrolTuru = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).VarsayilanSELNOTIAStokYeriKontrolTuru,
                ERPFisiIslendi = false,
                FisTarihi = DateTime.Now,
                Tur = MalCikisFisiTur.ToptanSatis,

                FisNo = "TORDAVEX" + DateTime.Now.ToString("yyMMddHHmmss"),
                BelgeNo = ilkSiparis.DOCODE,
                OzelKod = ilkSiparis.SPECODE,

                CariId = ilkSiparis.CLIENTREF,
                CariKod = cari?.CODE ?? string.Empty,
                CariUnvan = cari?.DEFINITION_ ?? string.Empty,

                IsyeriNo = ilkSiparis.BRANCH,
                IsyeriAdi = isyerleri.First(x => x.NR == ilkSiparis.BRANCH).NAME,

                AmbarNo = ilkSiparis.SOURCEINDEX,
                AmbarAdi = ambarlar.First(x => x.NR == ilkSiparis.SOURCEINDEX).NAME,

                KdvDahil = false,

                DovizTuruGenel = (DovizTuruGenel)ilkSiparis.GENEXCTYP,
                DovizTuruSatirlar = (DovizTuruSatirlar)ilkSiparis.LINEEXCTYP,
                DovizTuru = ilkSiparis.TRCURR.Cast<DovizTuru>(),
                DovizKuru = ilkSiparis.TRRATE,
                DovizKuruRaporlama = ilkSiparis.REPORTRATE,

                BrutTutar = ilkSiparis.NETTOTAL - ilkSiparis.TOTALVAT,
                ToplamEkIndirim = ilkSiparis.TOTALADDTAX,
                ToplamIndirim = ilkSiparis.TOTALDISCOUNTS,
                ToplamKdv = ilkSiparis.TOTALVAT,
                NetTutar = ilkSiparis.NETTOTAL,

                BrutTutarDoviz = 0,
                ToplamIndirimDoviz = 0,
                ToplamKdvDoviz = 0,
                NetTutarDoviz = ilkSiparis.TRNET,

                SevkiyatAdresiId = ilkSiparis.SHIPINFOREF,
                SevkiyatAdresiKod = sevkiyatAdresi?.CODE ?? string.Empty,
                SevkiyatAdresiAciklama = sevkiyatAdresi?.NAME ?? string.Empty,
                Islem = islem,

                GenelAciklama1 = ilkSiparis.GENEXP1 ?? string.Empty,
                GenelAciklama2 = ilkSiparis.GENEXP2 ?? string.Empty,
                GenelAciklama3 = ilkSiparis.GENEXP3 ?? string.Empty,
                GenelAciklama4 = ilkSiparis.GENEXP4 ?? string.Empty,
                GenelAciklama5 = ilkSiparis.GENEXP5 ?? string.Empty,
                GenelAciklama6 = ilkSiparis.GENEXP6 ?? string.Empty,

                OdemeTahsilatPlaniId = ilkSiparis.PAYDEFREF,
                OdemeTahsilatPlaniKodu = ilkSiparis.PAYPLANS?.CODE ?? string.Empty,

                TicariIslemGrubuKodu = ilkSiparis.TRADINGGRP,

                SatisElemaniId = ilkSiparis.SALESMANREF,
                SatisElemaniKodu = ilkSiparis.SLSMAN?.CODE ?? string.Empty
            };

            // Foreign-currency header amounts are the local amounts divided by the order's
            // exchange rate, left at 0 when the rate is 0 to avoid dividing by zero. Example:
            // BrutTutar 1000 at rate 20 gives 50.
            malCikisFisi.BrutTutarDoviz = ilkSiparis.TRRATE == 0 ? 0 : malCikisFisi.BrutTutar / malCikisFisi.DovizKuru;
            malCikisFisi.ToplamIndirimDoviz = ilkSiparis.TRRATE == 0 ? 0 : malCikisFisi.ToplamIndirim / malCikisFisi.DovizKuru;
            malCikisFisi.ToplamKdvDoviz = ilkSiparis.TRRATE == 0 ? 0 : malCikisFisi.ToplamKdv / malCikisFisi.DovizKuru;

            // References come first, then body lines, then the footer. The slip has no footer yet,
            // so body lines are appended, and footer numbering below depends on the body count.
            SiparisReferanslariniEkle(malCikisFisi, siparisler);

            SiparisSatirlariniEkle(malCikisFisi, siparisler, satirIdleri, kullanilanMiktarlar, birimler, ambarlar);

            // Footer lines come from the first order only, since SiparislerArasiKontrol has
            // already required every order to carry the same footer discounts. An Iskonto footer
            // line always produces a slip line, because SatirOlustur gives it quantity 0 instead
            // of returning null.
            var ilkSiparisSatirlari = siparisler.First().Satirlar.Where(x => x.GLOBTRANS == 1);
            foreach (var orfline in ilkSiparisSatirlari)
            {
                var malCikisSatiri = SatirOlustur(orfline, birimler, ambarlar, 0);
                if (malCikisSatiri == null)
                    continue;

                malCikisSatiri.SiraNo = (short)(malCikisFisi.Satirlar.Count + 1);
                malCikisFisi.Satirlar.Add(malCikisSatiri);
            }

            return malCikisFisi;
        }

        /// <summary>
        /// Adds more orders to an existing slip and returns the same instance, modified in place.
        /// Footer lines are not copied from the orders, because MevcutFisIleSiparisKontrol has
        /// required the orders to match the slip's existing footer.
        /// </summary>
        public MalCikisFisi MevcutFiseEkle(MalCikisFisi mevcutFis, List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar)
        {
            if (siparisler == null || siparisler.Count == 0)
                throw new ArgumentException("siparisler");

            SiparislerArasiKontrol(siparisler);
            MevcutFisIleSiparisKontrol(mevcutFis, siparisler);

            var logoEkip = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            var ambarlar = _selnotia.GetERPContext(_erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
            var birimler = logoEkip.UNITSETL.Listele();

            SiparisReferanslariniEkle(mevcutFis, siparisler);
            SiparisSatirlariniEkle(mevcutFis, siparisler, satirIdleri, kullanilanMiktarlar, birimler, ambarlar);

            // New body lines were inserted ahead of the footer, so the footer lines are renumbered
            // to follow the body. Example: six body lines and two footer lines leave the footer
            // numbered 7 and 8.
            var siraNo = (short)(mevcutFis.Satirlar.Count(x => !x.FisAltSatiri) + 1);
            var satirlarDuzenlenenler = mevcutFis.Satirlar.Where(x => x.FisAltSatiri).ToList();
            foreach (var satir in satirlarDuzenlenenler)
            {
                satir.SiraNo = siraNo++;
            }

            return mevcutFis;
        }

        /// <summary>
        /// Maps one order line to a slip line, returning null when a material or promotion line has
        /// nothing left to issue. Miktar starts at 0, and PlanlamaMiktari and SiparisMiktari are
        /// both set to the remaining amount. SiraNo is copied from LINENO_, but both callers
        /// overwrite it.
        /// </summary>
        private MalCikisFisSatiri SatirOlustur(LG_FFF_PP_ORFLINE orfline, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar, double kullanilanMiktar)
        {
            if (orfline.LINETYPE != ORFLINE_LINETYPE.Malzeme && orfline.LINETYPE != ORFLINE_LINETYPE.Promosyon && orfline.LINETYPE != ORFLINE_LINETYPE.Iskonto)
                throw new InvalidOperationException("Sadece malzeme, promosyon ve indirim içeren siparişler desteklenmektedir");

            // Remaining amount is ordered minus shipped minus already used. Example: AMOUNT 10,
            // SHIPPEDAMOUNT 4 and kullanilanMiktar 3 give 3, while kullanilanMiktar 6 gives 0 and
            // the line is dropped. Iskonto lines carry no quantity, so they are kept with 0.
            var planlananMiktar = orfline.AMOUNT - orfline.SHIPPEDAMOUNT - kullanilanMiktar;
            if (orfline.LINETYPE == ORFLINE_LINETYPE.Iskonto)
                planlananMiktar = 0;
            else if (planlananMiktar <= 0)
                return null;

            var logo = _selnotia.GetERPContext(_erpVeritabani);
            var logoEkip = logo.GetFirmContext(_firmaNo);
            // Only material and promotion lines refer to an item card. Iskonto lines get an empty
            // item code and names, and tracking IzlemeYapilmiyor. Variant and salesman are looked
            // up only when their reference is above 0.
            var stok = orfline.LINETYPE == ORFLINE_LINETYPE.Malzeme || orfline.LINETYPE == ORFLINE_LINETYPE.Promosyon ? logoEkip.ITEMS.IdIleBul(orfline.STOCKREF) : null;
            var varyant = orfline.VARIANTREF > 0 ? logoEkip.VARIANT.IdIleBul(orfline.VARIANTREF) : null;
            var plasiyer = orfline.SALESMANREF > 0 ? logo.SLSMAN.IdIleBul(orfline.SALESMANREF) : null;

            var malCikisSatiri = new MalCikisFisSatiri
            {
                SiparisERPId = orfline.ORDFICHEREF,
                SiparisSatiriERPId = orfline.LOGICALREF,

                FisAltSatiri = orfline.GLOBTRANS == 1,
                SiraNo = orfline.LINENO_,
                Tur = orfline.LINETYPE.Cast<MalCikisFisSatiriTuru>(),
                UrunId = orfline.STOCKREF,
                Kod = stok?.CODE ?? string.Empty,
                Aciklama = stok?.NAME ?? string.Empty,
                Aciklama2 = stok?.NAME3 ?? string.Empty,
                Aciklama3 = stok?.NAME4 ?? string.Empty,

                BirimSetiId = orfline.USREF,
                BirimId = orfline.UOMREF,
                Birim = birimler.FirstOrDefault(x => x.LOGICALREF == orfline.UOMREF)?.NAME ?? string.Empty,
                Carpan1 = orfline.UINFO1,
                Carpan2 = orfline.UINFO2,
                Izleme = stok != null ? stok.TRACKTYPE.Cast<MalzemeIzlemeTuru>() : MalzemeIzlemeTuru.IzlemeYapilmiyor,

                Varyantli = (stok?.CANCONFIGURE ?? 0) == 1,
                VaryantId = varyant?.LOGICALREF,
                VaryantKodu = varyant?.CODE ?? string.Empty,

                Miktar = 0,
                PlanlamaMiktari = planlananMiktar,
                SiparisMiktari = planlananMiktar,

                Oran = orfline.DISCPER,
                BirimFiyat = orfline.PRICE,
                Tutar = orfline.TOTAL,

                DovizTuru = orfline.TRCURR.Cast<DovizTuru>(),
                DovizKuru = orfline.TRRATE,
                DovizKuruTarihi = DateTime.Now.Date,
                DovizKuruRaporlama = orfline.REPORTRATE,
                BirimFiyatDoviz = 0,
                TutarDoviz = 0,

                KdvOrani = orfline.VAT,
                KdvMatrahi = orfline.VATMATRAH,
                KdvMatrahiDoviz = 0,
                KdvTutari = orfline.VATAMNT,
                KdvTutariDoviz = 0,

                NetTutar = orfline.LINENET,
                NetTutarDoviz = 0,

                SatirAciklamasi = orfline.LINEEXP,
                HareketOzelKodu = orfline.SPECODE,
                HareketOzelKodu2 = orfline.SPECODE2,

                AmbarNo = orfline.SOURCEINDEX,
                AmbarAdi = ambarlar.FirstOrDefault(x => x.NR == orfline.SOURCEINDEX)?.NAME ?? string.Empty,

                SatisElemaniId = orfline.SALESMANREF,
                SatisElemaniKodu = plasiyer?.CODE ?? string.Empty,

                Guid = Guid.NewGuid().ToString().ToLower()
            };

            // Foreign amounts use the line's own rate rather than the header's, and a zero rate
            // leaves them at 0. Example: NetTutar 500 at rate 25 gives 20.
            malCikisSatiri.BirimFiyatDoviz = malCikisSatiri.DovizKuru == 0 ? 0 : malCikisSatiri.BirimFiyat / malCikisSatiri.DovizKuru;
            malCikisSatiri.TutarDoviz = malCikisSatiri.DovizKuru == 0 ? 0 : malCikisSatiri.Tutar / malCikisSatiri.DovizKuru;
            malCikisSatiri.KdvMatrahiDoviz = malCikisSatiri.DovizKuru == 0 ? 0 : malCikisSatiri.KdvMatrahi / malCikisSatiri.DovizKuru;
            malCikisSatiri.KdvTutariDoviz = malCikisSatiri.DovizKuru == 0 ? 0 : malCikisSatiri.KdvTutari / malCikisSatiri.DovizKuru;
            malCikisSatiri.NetTutarDoviz = malCikisSatiri.DovizKuru == 0 ? 0 : malCikisSatiri.NetTutar / malCikisSatiri.DovizKuru;

            return malCikisSatiri;
        }
    }
}
