/*
 * Turns one or more ERP purchase orders into a goods receipt slip (MalKabulFisi), either building
 * a new slip through Olustur or extending an existing one through MevcutFiseEkle. Both paths first
 * check that the orders agree on client, branch, currency settings and footer discounts. They then
 * record each order's reference once and convert the open order lines into slip lines through
 * SatirOlustur. Footer lines (GLOBTRANS 1 on the order, FisAltSatiri on the slip) are kept after
 * the ordinary lines. Warehouse, unit, item, variant and salesman lookups use the ERP database,
 * firm and period given to the constructor.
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
namespace SOLRETOR.SELNOTIA.Infrastructure.Converters;

/// <summary>
/// Satınalma siparişin (örnek: erp siparis fisi) SELNOTIA mal kabul fisine çevrilmesini sağlar
/// </summary>
public class SiparisMalKabulFisi
{
    /// <summary>
    /// The database name, firm and period are fixed for the instance and passed to every ERP
    /// context lookup and system parameter read below.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly string _erpVeritabani;
    private readonly short _firmaNo;
    private readonly short _donemNo;

    public SiparisMalKabulFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo)
    {
        _selnotia = selnotia;
        _erpVeritabani = erpVeritabani;
        _firmaNo = firmaNo;
        _donemNo = donemNo;
    }

    /// <summary>
    /// Compares every order with the first one and throws InvalidOperationException at the first
    /// mismatch, so all orders in one slip share client, branch, both currency-type settings,
    /// transaction currency and footer discounts. The caller must pass a non-empty list, since
    /// First throws on an empty one.
    /// </summary>
    private void SiparislerArasiKontrol(List<LG_FFF_PP_ORFICHE> siparisler)
    {
        var ilkSiparis = siparisler.First();
        foreach (var siparis in siparisler)
        {
            if (siparis.CLIENTREF != ilkSiparis.CLIENTREF)
                throw new InvalidOperationException($"Aynı cariye ait olmayan sipariş fişlerinden mal kabul yapılamaz");
            if (siparis.BRANCH != ilkSiparis.BRANCH)
                throw new InvalidOperationException($"Aynı işyerine ait olmayan sipariş fişlerinden mal kabul yapılamaz");
            if (siparis.GENEXCTYP != ilkSiparis.GENEXCTYP)
                throw new InvalidOperationException($"Para birimi (genel) aynı olmayan siparişler için mal kabul fişi oluşturulamaz");
            if (siparis.LINEEXCTYP != ilkSiparis.LINEEXCTYP)
                throw new InvalidOperationException($"Para birimi (satırlar) aynı olmayan siparişler için mal kabul fişi oluşturulamaz");
            // TRY is mapped to 0 before comparing, so an order in TRY and an order with currency 0
            // count as the same currency. For example, TRY against 0 passes, but 0 against a
            // foreign currency throws.
            if (((int)siparis.TRCURR == (int)CURTYPE.TRY ? 0 : (int)siparis.TRCURR) != ((int)ilkSiparis.TRCURR == (int)CURTYPE.TRY ? 0 : (int)ilkSiparis.TRCURR))
                throw new InvalidOperationException($"Aynı döviz türünden olmayan sipariş fişlerinden mal kabul yapılamaz");
            // Footer discount lines are compared by position. The counts must match, and each pair
            // must have the same line type and discount rate, because only the first order's
            // footer lines are later copied into a new slip.
            var ilkAltSatirlar = ilkSiparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
            var altSatirlar = siparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
            if (ilkAltSatirlar.Count != altSatirlar.Count)
                throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal kabul yapılamaz");
            for (int i = 0; i < ilkAltSatirlar.Count; i++)
            {
                if (ilkAltSatirlar[i].LINETYPE != altSatirlar[i].LINETYPE)
                    throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal kabul yapılamaz");
                if (ilkAltSatirlar[i].DISCPER != altSatirlar[i].DISCPER)
                    throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri farklı olduğu için mal kabul yapılamaz");
            }
        }
    }

    /// <summary>
    /// Applies the same agreement rules against a slip that already exists, using its stored
    /// client, branch and currency fields and its footer lines. Here TRCURR is cast and compared
    /// directly, without the TRY-to-0 mapping used between orders.
    /// </summary>
    private void MevcutFisIleSiparisKontrol(MalKabulFisi mevcutFis, List<LG_FFF_PP_ORFICHE> siparisler)
    {
        foreach (var siparis in siparisler)
        {
            if (siparis.CLIENTREF != mevcutFis.CariId)
                throw new InvalidOperationException($"Mevcut fiş ile aynı cariye ait olmayan sipariş fişlerinden mal kabul yapılamaz");
            if (siparis.BRANCH != mevcutFis.IsyeriNo)
                throw new InvalidOperationException($"Mevcut fiş ile aynı işyerine ait olmayan sipariş fişlerinden mal kabul yapılamaz");
            if (siparis.GENEXCTYP != (short)mevcutFis.DovizTuruGenel)
                throw new InvalidOperationException($"Para birimi (genel) mevcut fiş ile aynı olmayan siparişler için mal kabul fişine ekleme yapılamaz");
            if (siparis.LINEEXCTYP != (short)mevcutFis.DovizTuruSatirlar)
                throw new InvalidOperationException($"Para birimi (satırlar) mevcut fiş ile aynı olmayan siparişler için mal kabul fişine ekleme yapılamaz");
            if (siparis.TRCURR.Cast<DovizTuru>() != mevcutFis.DovizTuru)
                throw new InvalidOperationException($"Mevcut fiş ile aynı döviz türünden olmayan sipariş fişlerinden mal kabul fişine ekleme yapılamaz");
            // The slip's footer lines are matched by position against the order's GLOBTRANS 1
            // lines. The slip's Tur is cast back to the ERP line type and compared together with
            // Oran against DISCPER.
            var fisAltSatirlar = mevcutFis.Satirlar.Where(x => x.FisAltSatiri).ToList();
            var altSatirlar = siparis.Satirlar.Where(x => x.GLOBTRANS == 1).ToList();
            if (fisAltSatirlar.Count != altSatirlar.Count)
                throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");
            for (int i = 0; i < fisAltSatirlar.Count; i++)
            {
                if ((ORFLINE_LINETYPE)fisAltSatirlar[i].Tur != altSatirlar[i].LINETYPE)
                    throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");
                if (fisAltSatirlar[i].Oran != altSatirlar[i].DISCPER)
                    throw new InvalidOperationException($"Seçilen siparişlerin satır altı indirimleri mevcut fiş ile farklı olduğu için ekleme yapılamaz");
            }
        }
    }

    /// <summary>
    /// Adds one slip line for each open non-footer order line. The flag tedarikiIptalEdilmisMi
    /// carries from a skipped material line to the discount and promotion lines that follow it, so
    /// a line's own discounts are dropped along with it.
    /// </summary>
    private void SiparisSatirlariniEkle(MalKabulFisi malKabulFisi, List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar)
    {
        short siraNo = malKabulFisi.Satirlar.Any(x => !x.FisAltSatiri) ? (short)(malKabulFisi.Satirlar.Where(x => (!x.FisAltSatiri)).Max(x => x.SiraNo) + 1) : (short)1;
        foreach (var siparis in siparisler)
        {
            // Each order's LINENO_ sequence is validated before any of its lines are used, and the
            // returned message is included in the exception.
            var (siraNoGecersiz, siraNoHatasi) = SiraNoKontrolu.SiraNoKontrolEt(siparis.Satirlar, s => s.LINENO_);
            if (siraNoGecersiz) throw new InvalidOperationException($"{siparis.FICHENO} numaralı sipariş fişinde satır numarası hatası bulunmaktadır: {siraNoHatasi}");
            // Reset per order, so a skipped last line of one order does not suppress the first
            // discount of the next order.
            var tedarikiIptalEdilmisMi = false;
            foreach (var siparisSatiri in siparis.Satirlar.Where(x => x.GLOBTRANS == 0))
            {
                // A material line is skipped when it is already on the slip, closed, fully shipped
                // (AMOUNT not above SHIPPEDAMOUNT), or left out of a non-empty satirIdleri filter.
                // A null or empty filter means all lines are accepted.
                if (siparisSatiri.LINETYPE == ORFLINE_LINETYPE.Malzeme)
                {
                    if (malKabulFisi.Satirlar.Any(x => x.SiparisSatiriERPId == siparisSatiri.LOGICALREF)) //zaten fise eklenmiş
                    {
                        tedarikiIptalEdilmisMi = true;
                        continue;
                    }
                    else if (siparisSatiri.CLOSED == 1) //siparis satırı kapatılmış
                    {
                        tedarikiIptalEdilmisMi = true;
                        continue;
                    }
                    else if (siparisSatiri.AMOUNT <= siparisSatiri.SHIPPEDAMOUNT) //tedariki tamamlanmış
                    {
                        tedarikiIptalEdilmisMi = true;
                        continue;
                    }
                    else if (satirIdleri?.Count > 0 && !satirIdleri.Contains(siparisSatiri.LOGICALREF)) //paramatre ile siparis no verilmemiş
                    {
                        tedarikiIptalEdilmisMi = true;
                        continue;
                    }
                }
                //malzeme satiri (sipariş SELNOTIA ile irsaliyelenmiş) ama indirim tedarik edilmemiş
                //indirim satiri ve tedarikiIptalEdilmisMi true ise, indirim satirida eklenmemeli
                if ((siparisSatiri.LINETYPE == ORFLINE_LINETYPE.IskontoYuzdeOrani ||
                            siparisSatiri.LINETYPE == ORFLINE_LINETYPE.IskontoNetServis ||
                            siparisSatiri.LINETYPE == ORFLINE_LINETYPE.Promosyon) &&
                            tedarikiIptalEdilmisMi) continue;
                // Any line that reaches this point re-enables the discount lines that follow it. A
                // Promosyon line is not checked against the rules above, but SatirOlustur can
                // still reject it.
                tedarikiIptalEdilmisMi = false;
                // The quantity already used elsewhere for this order line defaults to 0 when the
                // list is null or has no entry for it.
                var kullanilanMiktar = kullanilanMiktarlar?.FirstOrDefault(x => x.SiparisSatiriErpId == siparisSatiri.LOGICALREF)?.KullanilanMiktar ?? 0;
                var satir = SatirOlustur(siparisSatiri, birimler, ambarlar, kullanilanMiktar);
                // A null result means nothing remains to receive. The flag is set so the following
                // discounts are dropped too.
                if (satir == null) { tedarikiIptalEdilmisMi = true; continue; }
                satir.SiraNo = siraNo++;

                // Inserting at the current index of the first footer line keeps new lines in order
                // and ahead of the footer. Each insert pushes that index one further, so the next
                // line lands after this one.
                var altSatirIndex = malKabulFisi.Satirlar.FindIndex(x => x.FisAltSatiri);
                if (altSatirIndex >= 0)
                {
                    malKabulFisi.Satirlar.Insert(altSatirIndex, satir);
                }
                else
                {
                    malKabulFisi.Satirlar.Add(satir);
                }
            }
        }
    }

    /// <summary>
    /// Records each order once by LOGICALREF, so re-adding an order already linked to the slip adds
    /// no duplicate reference.
    /// </summary>
    private void SiparisReferanslariniEkle(MalKabulFisi malKabulFisi, List<LG_FFF_PP_ORFICHE> siparisler)
    {
        foreach (var siparis in siparisler)
        {
            if (!malKabulFisi.Siparisler.Any(x => x.SiparisERPId == siparis.LOGICALREF))
            {
                malKabulFisi.Siparisler.Add(new MalKabulFisiERPSiparis()
                {
                    SiparisERPId = siparis.LOGICALREF,
                    SiparisNo = siparis.FICHENO,
                });
            }
        }
    }

    /// <summary>
    /// Verilen sipariş fişinden mal kabul fişi oluşturur.
    /// </summary>
    /// <param name="siparisler">Açık satır(lar)ı olan sipariş fişleri</param>
    /// <param name="kullanilanMiktarlar">Sipariş fişinin satır idsine karşılık kullanılan miktarı</param>
    /// <returns>Mal kabul fişi oluştur ve döndür</returns>

    public MalKabulFisi Olustur(List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar, MalKabulFisiIslem islem)
    {
        // Both null and empty lists are rejected here, which also protects the First calls in the
        // checks and below.
        if (siparisler == null || siparisler.Count == 0) throw new ArgumentException(nameof(siparisler));
        SiparislerArasiKontrol(siparisler);

        // Header fields, including all totals, are copied from the first order only. The agreement
        // check has already ensured the remaining orders share its client, branch and currency
        // settings.
        var orfiche = siparisler.First();
        var erpContext = _selnotia.GetERPContext(_erpVeritabani);
        var firmaContext = erpContext.GetFirmContext(_firmaNo);
        var branches = erpContext.CAPIDIV.FirmaNoIleBul(_firmaNo);
        var ambarlar = erpContext.CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
        var birimler = firmaContext.UNITSETL.Listele();
        // A CLIENTREF of 0 or less skips the lookup, and the client code and title become empty
        // strings.
        var cariKart = orfiche.CLIENTREF > 0 ? firmaContext.CLCARD.IdIleBul(orfiche.CLIENTREF) : null;

        // The slip starts as Beklemede with the ERP slip not yet processed. FisNo is "KMK"
        // followed by the current time to the second, and IsyeriAdi and AmbarAdi use First, which
        // throws if the order's branch or warehouse number is missing from the firm's lists.
        var result = new MalKabulFisi()
        {
            ERPVeritabani = _erpVeritabani,
            FirmaNo = _firmaNo,
            DonemNo = _donemNo,
            Durum = MalKabulFisiDurumu.Beklemede,
            SELNOTIAStokYeriKontrolTuru = _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).VarsayilanSELNOTIAStokYeriKontrolTuru,
            ERPFisiIslendi = false,
            FisTarihi = DateTime.Now,
            FisNo = "KMK" + DateTime.Now.ToString("yyMMddHHmmss"),
            BelgeNo = orfiche.DOCODE,
            OzelKod = orfiche.SPECODE,
            CariId = orfiche.CLIENTREF,
            CariKod = cariKart?.CODE ?? string.Empty,
            CariUnvan = cariKart?.DEFINITION_ ?? string.Empty,
            IsyeriNo = orfiche.BRANCH,
            IsyeriAdi = branches.First(x => x.NR == orfiche.BRANCH).NAME,
            AmbarNo = orfiche.SOURCEINDEX,
            AmbarAdi = ambarlar.First(x => x.NR == orfiche.SOURCEINDEX).NAME,
            KdvDahil = false,
            DovizTuruGenel = (DovizTuruGenel)orfiche.GENEXCTYP,
            DovizTuruSatirlar = (DovizTuruSatirlar)orfiche.LINEEXCTYP,
            DovizTuru = orfiche.TRCURR.Cast<DovizTuru>(),
            DovizKuru = orfiche.TRRATE,
            DovizKuruRaporlama = orfiche.REPORTRATE,
            BrutTutar = orfiche.NETTOTAL - orfiche.TOTALVAT,
            ToplamEkIndirim = orfiche.TOTALADDTAX,
            ToplamIndirim = orfiche.TOTALDISCOUNTS,
            ToplamKdv = orfiche.TOTALVAT,
            NetTutar = orfiche.NETTOTAL,
            BrutTutarDoviz = 0,
            ToplamIndirimDoviz = 0,
            ToplamKdvDoviz = 0,
            NetTutarDoviz = orfiche.TRNET,
            Islem = islem,
            GenelAciklama1 = orfiche.GENEXP1 ?? string.Empty,
            GenelAciklama2 = orfiche.GENEXP2 ?? string.Empty,
            GenelAciklama3 = orfiche.GENEXP3 ?? string.Empty,
            GenelAciklama4 = orfiche.GENEXP4 ?? string.Empty,
            GenelAciklama5 = orfiche.GENEXP5 ?? string.Empty,
            GenelAciklama6 = orfiche.GENEXP6 ?? string.Empty,
            OdemeTahsilatPlaniId = orfiche.PAYDEFREF,
            OdemeTahsilatPlaniKodu = orfiche.PAYPLANS?.CODE ?? string.Empty,
            TicariIslemGrubuKodu = orfiche.TRADINGGRP,
            SatisElemaniId = orfiche.SALESMANREF,
            SatisElemaniKodu = orfiche.SLSMAN?.CODE ?? string.Empty,
        };
        // Foreign-currency header amounts are the local amounts divided by the order rate, or 0
        // when the rate is 0. For example, NETTOTAL 1180 and TOTALVAT 180 give BrutTutar 1000,
        // which becomes 50 at rate 20.
        result.BrutTutarDoviz = orfiche.TRRATE == 0 ? 0 : result.BrutTutar / result.DovizKuru;
        result.ToplamIndirimDoviz = orfiche.TRRATE == 0 ? 0 : result.ToplamIndirim / result.DovizKuru;
        result.ToplamKdvDoviz = orfiche.TRRATE == 0 ? 0 : result.ToplamKdv / result.DovizKuru;

        SiparisReferanslariniEkle(result, siparisler);
        // No footer lines exist yet on a new slip, so every ordinary line is appended in order.
        SiparisSatirlariniEkle(result, siparisler, satirIdleri, kullanilanMiktarlar, birimler, ambarlar);

        // Footer discounts are taken from the first order alone, since the check made them
        // identical across all orders. They are created with a used quantity of 0.
        var ilkSiparis = siparisler.First();
        foreach (var alttaIndirim in ilkSiparis.Satirlar.Where(x => x.GLOBTRANS == 1))
        {
            var indirim = SatirOlustur(alttaIndirim, birimler, ambarlar, 0);
            if (indirim != null)
            {
                // Footer lines are numbered after everything already on the slip. For example,
                // three ordinary lines give the first footer line SiraNo 4.
                indirim.SiraNo = (short)(result.Satirlar.Count + 1);
                result.Satirlar.Add(indirim);
            }
        }
        return result;
    }

    /// <summary>
    /// Validates the orders against each other and against the slip, adds only lines not already on
    /// the slip, and returns the same mutated instance. Footer lines are not added from the orders;
    /// the slip's existing ones are kept and renumbered.
    /// </summary>
    public MalKabulFisi MevcutFiseEkle(MalKabulFisi mevcutFis, List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri, List<SiparisSatiriKullanilanMiktarDto> kullanilanMiktarlar)
    {
        if (siparisler == null || siparisler.Count == 0) throw new ArgumentException(nameof(siparisler));
        SiparislerArasiKontrol(siparisler);
        MevcutFisIleSiparisKontrol(mevcutFis, siparisler);

        var firmaContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
        // Branch names are not needed here, so only warehouses and unit sets are loaded.
        var ambarlar = _selnotia.GetERPContext(_erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
        var birimler = firmaContext.UNITSETL.Listele();

        SiparisReferanslariniEkle(mevcutFis, siparisler);
        SiparisSatirlariniEkle(mevcutFis, siparisler, satirIdleri, kullanilanMiktarlar, birimler, ambarlar);

        //indirim satirlari sona cekelim
        var altSatirlar = mevcutFis.Satirlar.Where(x => x.FisAltSatiri).ToList();
        // Footer lines are renumbered from the count of ordinary lines. For example, five ordinary
        // lines and two footer lines leave the footers at 6 and 7.
        short siraNo = (short)(mevcutFis.Satirlar.Count(x => !x.FisAltSatiri) + 1);
        foreach (var altSatir in altSatirlar)
            altSatir.SiraNo = siraNo++;

        return mevcutFis;
    }

    /// <summary>
    /// Builds one slip line from an order line. It throws for any type other than material,
    /// promotion or percentage discount, and returns null when a material or promotion line has
    /// nothing left to receive.
    /// </summary>
    private MalKabulFisSatiri? SatirOlustur(LG_FFF_PP_ORFLINE orfline, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar, double kullanilanMiktar)
    {
        if (orfline.LINETYPE != ORFLINE_LINETYPE.Malzeme &&
                orfline.LINETYPE != ORFLINE_LINETYPE.Promosyon &&
                orfline.LINETYPE != ORFLINE_LINETYPE.IskontoYuzdeOrani)
            throw new InvalidOperationException($"Sadece malzeme, promosyon ve indirim içeren siparişler desteklenmektedir");
        // The remaining quantity is ordered minus shipped minus already used. For example, 10 − 4
        // − 2 gives 4, while 10 − 10 − 0 gives 0, which returns null. A percentage discount line
        // always gets 0 and is never rejected.
        var miktar = orfline.AMOUNT - orfline.SHIPPEDAMOUNT - kullanilanMiktar;
        if (orfline.LINETYPE == ORFLINE_LINETYPE.IskontoYuzdeOrani)
            miktar = 0;
        else if (miktar <= 0)
            return null;

        var erpContext = _selnotia.GetERPContext(_erpVeritabani);
        var firmaContext = erpContext.GetFirmContext(_firmaNo);
        // Only material and promotion lines reference an item. Variant and salesman are looked up
        // only for positive references, and a missing value leaves the related fields empty.
        var malzeme = orfline.LINETYPE == ORFLINE_LINETYPE.Malzeme || orfline.LINETYPE == ORFLINE_LINETYPE.Promosyon ? firmaContext.ITEMS.IdIleBul(orfline.STOCKREF) : null;
        var varyant = orfline.VARIANTREF > 0 ? firmaContext.VARIANT.IdIleBul(orfline.VARIANTREF) : null;
        var satisElamani = orfline.SALESMANREF > 0 ? erpContext.SLSMAN.IdIleBul(orfline.SALESMANREF) : null;
        // Miktar starts at 0, while planned and ordered quantities both hold the remaining amount.
        // The SiraNo copied from LINENO_ is overwritten by both callers. Currency-converted
        // amounts are filled in after construction.
        var satir = new MalKabulFisSatiri()
        {
            SiparisERPId = orfline.ORDFICHEREF,
            SiparisSatiriERPId = orfline.LOGICALREF,
            FisAltSatiri = orfline.GLOBTRANS == 1,
            SiraNo = orfline.LINENO_,
            Tur = orfline.LINETYPE.Cast<MalKabulFisSatiriTuru>(),
            UrunId = orfline.STOCKREF,
            Kod = malzeme?.CODE ?? string.Empty,
            Aciklama = malzeme?.NAME ?? string.Empty,
            Aciklama2 = malzeme?.NAME3 ?? string.Empty,
            Aciklama3 = malzeme?.NAME4 ?? string.Empty,
            BirimSetiId = orfline.USREF,
            BirimId = orfline.UOMREF,
            Birim = birimler.FirstOrDefault(x => x.LOGICALREF == orfline.UOMREF)?.NAME ?? string.Empty,
            Carpan1 = orfline.UINFO1,
            Carpan2 = orfline.UINFO2,
            Izleme = malzeme?.TRACKTYPE.Cast<MalzemeIzlemeTuru>() ?? MalzemeIzlemeTuru.IzlemeYapilmiyor,
            Varyantli = malzeme?.CANCONFIGURE == 1,
            VaryantId = varyant?.LOGICALREF,
            VaryantKodu = varyant?.CODE ?? string.Empty,
            Miktar = 0,
            PlanlamaMiktari = miktar,
            SiparisMiktari = miktar,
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
            SatisElemaniKodu = satisElamani?.CODE ?? string.Empty,
            Guid = Guid.NewGuid().ToString().ToLower()
        };
        // For untracked material lines, when the system parameter is set, one new tracking number
        // is drawn from the general number template. It is attached to the line and to a single
        // serial/lot record with zero quantity and default values.
        if (orfline.LINETYPE == ORFLINE_LINETYPE.Malzeme && satir.Izleme == MalzemeIzlemeTuru.IzlemeYapilmiyor && _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo).GirisIslemlerindeSELNOTIAIzlemeNumarasiOlustur)
        {
            var izlemeNo = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(_erpVeritabani, _firmaNo, _donemNo, GenelNumaraSablonTuru.Izleme, 1).First();
            satir.GirisIzlemeNumarasi = izlemeNo;
            satir.SeriLotlar.Add(new MalKabulFisSatiriSeriLot()
            {
                MalzemeId = orfline.STOCKREF,
                BirimId = orfline.UOMREF,
                GirisIzlemeNumarasi = izlemeNo,
                Miktar = 0,
                ERPStokYeriId = 0,
                ERPStokYeriKodu = string.Empty,
                SeriLotId = 0,
                SeriLotTuru = 0,
                SeriLotKodu = string.Empty,
                SonKullanmaTarihi = Constants.VarsayilanSonKullanmaTarihi
            });
        }
        // Each foreign-currency amount is the local amount divided by the line rate, or 0 when the
        // rate is 0. For example, BirimFiyat 100 at rate 25 gives BirimFiyatDoviz 4.
        satir.BirimFiyatDoviz = satir.DovizKuru == 0 ? 0 : satir.BirimFiyat / satir.DovizKuru;
        satir.TutarDoviz = satir.DovizKuru == 0 ? 0 : satir.Tutar / satir.DovizKuru;
        satir.KdvMatrahiDoviz = satir.DovizKuru == 0 ? 0 : satir.KdvMatrahi / satir.DovizKuru;
        satir.KdvTutariDoviz = satir.DovizKuru == 0 ? 0 : satir.KdvTutari / satir.DovizKuru;
        satir.NetTutarDoviz = satir.DovizKuru == 0 ? 0 : satir.NetTutar / satir.DovizKuru;
        return satir;
    }
}
