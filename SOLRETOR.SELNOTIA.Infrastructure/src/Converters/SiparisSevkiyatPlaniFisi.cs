/*
 * Turns one or more ERP sales orders into a single shipment plan document, with one subgroup for
 * each order and one plan line for each order line still to be shipped. Olustur loads the firm's
 * branches, warehouses and unit lines once and takes the header from the first order. It then
 * walks each order's lines, skipping closed, fully shipped or unselected material lines together
 * with the discount, condition and promotion lines that follow them. SatirOlustur maps each
 * remaining line and derives its foreign currency amounts. All ERP reads go through the shared
 * unit of work for the database, firm and period given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Storage;

namespace SOLRETOR.SELNOTIA.Infrastructure.Converters
{
    /// <summary>
    /// SiparisSevkiyatPlaniFisi fişi sınıfı
    /// </summary>
    public class SiparisSevkiyatPlaniFisi
    {
        /// <summary>
        /// Database name, firm number and period number fixed at construction; every ERP lookup and
        /// the header values of the built document use them.
        /// </summary>
        private readonly SELNOTIAUnitOfWork _selnotia;
        private readonly string _erpVeritabani;
        private readonly short _firmaNo;
        private readonly short _donemNo;

        public SiparisSevkiyatPlaniFisi(SELNOTIAUnitOfWork selnotia, string erpVeritabani, short firmaNo, short donemNo)
        {
            _selnotia = selnotia;
            _erpVeritabani = erpVeritabani;
            _firmaNo = firmaNo;
            _donemNo = donemNo;
        }

        /// <summary>
        /// Sipariş fişinden sevkiyat planı fişi oluşturur
        /// </summary>
        public SevkiyatPlaniFisi Olustur(List<LG_FFF_PP_ORFICHE> siparisler, List<int> satirIdleri)
        {
            if (siparisler == null || siparisler.Count == 0)
                throw new ArgumentException(nameof(siparisler));

            var erpContext = _selnotia.GetERPContext(_erpVeritabani);
            var erpFirmaContext = erpContext.GetFirmContext(_firmaNo);

            // Branch and warehouse lists for the firm; they supply the header names and each
            // line's warehouse name.
            var subeler = _selnotia.GetERPContext(_erpVeritabani).CAPIDIV.FirmaNoIleBul(_firmaNo);
            var ambarlar = _selnotia.GetERPContext(_erpVeritabani).CAPIWHOUSE.FirmaNoIleBul(_firmaNo);
            var birimler = erpFirmaContext.UNITSETL.Listele();
            _selnotia.SistemParametreleriniAl(_erpVeritabani, _firmaNo, _donemNo);

            // Header branch and warehouse come only from the first order, so orders from other
            // branches or warehouses still land under this header.
            var orfiche = siparisler.First();

            // The plan code is "SVK" followed by twelve digits of two-digit year, month, day,
            // hour, minute and second at creation time. The First calls throw if the order's
            // branch or warehouse number is not in the loaded lists.
            var response = new SevkiyatPlaniFisi()
            {
                ERPVeritabani = _erpVeritabani,
                FirmaNo = _firmaNo,
                DonemNo = _donemNo,
                Durum = SevkiyatPlaniFisiDurumu.Planlaniyor,
                FisTarihi = System.DateTime.Now,
                SevkiyatPlaniKodu = "SVK" + System.DateTime.Now.ToString("yyMMddHHmmss"),
                IsyeriNo = orfiche.BRANCH,
                IsyeriAdi = subeler.First(x => x.NR == orfiche.BRANCH).NAME,
                AmbarNo = orfiche.SOURCEINDEX,
                AmbarAdi = ambarlar.First(x => x.NR == orfiche.SOURCEINDEX).NAME,
            };

            foreach (var siparis in siparisler)
            {
                // Checks the order's line numbers before any of its lines are mapped; a failure
                // aborts the whole conversion, including orders already processed.
                var siraNoCheck = SiraNoKontrolu.SiraNoKontrolEt(siparis.Satirlar, s => s.LINENO_);
                bool hata = siraNoCheck.Item1;
                string hataMsj = siraNoCheck.Item2;
                if (hata)
                    throw new InvalidOperationException(siparis.FICHENO + " kodlu sipariş fişinde satır numarası hatası bulunmaktadır: " + hataMsj);

                // A reference of zero or less means the order has none, so the lookup is skipped.
                // CariId then becomes 0, while the shipment account and address ids stay null.
                var erpCari = siparis.CLIENTREF > 0 ? erpFirmaContext.CLCARD.IdIleBul(siparis.CLIENTREF) : null;
                var sevkCari = siparis.RECVREF > 0 ? erpFirmaContext.CLCARD.IdIleBul(siparis.RECVREF) : null;
                var adres = siparis.SHIPINFOREF > 0 ? erpFirmaContext.SHIPINFO.IdIleBul(siparis.SHIPINFOREF) : null;
                var satElemani = siparis.SALESMANREF > 0 ? erpContext.SLSMAN.IdIleBul(siparis.SALESMANREF) : null;
                var odemePlani = siparis.PAYDEFREF > 0 ? erpFirmaContext.PAYPLANS.IdIleBul(siparis.PAYDEFREF) : null;

                // One subgroup per order, copied from the order header; VAT-inclusive is always
                // set to false here.
                var entity = new SevkiyatPlaniFisiAltGrup()
                {
                    SiparisERPId = siparis.LOGICALREF,
                    SiparisNo = siparis.FICHENO,
                    BelgeNo = siparis.DOCODE,

                    KdvDahil = false,

                    DovizTuruGenel = (DovizTuruGenel)siparis.GENEXCTYP,
                    DovizTuruSatirlar = (DovizTuruSatirlar)siparis.LINEEXCTYP,
                    DovizTuru = siparis.TRCURR.Cast<DovizTuru>(),
                    DovizKuru = siparis.TRRATE,
                    DovizKuruRaporlama = siparis.REPORTRATE,
                    OzelKod = siparis.SPECODE,

                    CariId = erpCari?.LOGICALREF ?? 0,
                    CariKod = erpCari?.CODE ?? string.Empty,
                    CariUnvan = erpCari?.DEFINITION_ ?? string.Empty,
                    SevkiyatHesabiId = sevkCari?.LOGICALREF,
                    SevkiyatHesabiKod = sevkCari?.CODE ?? string.Empty,
                    SevkiyatHesabiUnvan = sevkCari?.DEFINITION_ ?? string.Empty,
                    SevkiyatAdresiId = adres?.LOGICALREF,
                    SevkiyatAdresiKod = adres?.CODE ?? string.Empty,
                    SevkiyatAdresiAciklama = adres?.NAME ?? string.Empty,

                    GenelAciklama1 = siparis.GENEXP1,
                    GenelAciklama2 = siparis.GENEXP2,
                    GenelAciklama3 = siparis.GENEXP3,
                    GenelAciklama4 = siparis.GENEXP4,
                    GenelAciklama5 = siparis.GENEXP5,
                    GenelAciklama6 = siparis.GENEXP6,
                    OdemeTahsilatPlaniId = siparis.PAYDEFREF,
                    OdemeTahsilatPlaniKodu = odemePlani?.CODE ?? string.Empty,
                    TicariIslemGrubuKodu = siparis.TRADINGGRP,
                    SatisElemaniId = siparis.SALESMANREF,
                    SatisElemaniKodu = satElemani?.CODE ?? string.Empty,
                };
                response.AltGruplar.Add(entity);

                // The flag records whether the last material line was left out, so that the
                // discount, condition and promotion lines after it are dropped too. The sequence
                // number counts only lines that are added, starting at 1.
                bool gerceklesti = false;
                short sira = 1;
                foreach (var satir in siparis.Satirlar)
                {
                    if (satir.LINETYPE == ORFLINE_LINETYPE.Malzeme)
                    {
                        // Lines marked closed are treated as completed and left out.
                        if (satir.CLOSED == 1)
                        {
                            gerceklesti = true; // Sipariş kapatıldığı için gerçekleşti varsayıyoruz.
                            continue;
                        }
                        // Nothing remains to ship when the shipped quantity has reached the
                        // ordered quantity, for example 10 ordered and 10 shipped.
                        if (satir.AMOUNT <= satir.SHIPPEDAMOUNT)
                        {
                            gerceklesti = true; // Sipariş ile tam sevkedilmiş
                            continue;
                        }
                        // A null or empty selection includes every line; otherwise only material
                        // lines whose id is listed are kept.
                        if (satirIdleri?.Count > 0 && !satirIdleri.Contains(satir.LOGICALREF))
                        {
                            gerceklesti = true; // Seçilen satırlar arasında değil
                            continue;
                        }
                    }

                    if (satir.LINETYPE == ORFLINE_LINETYPE.Indirim || satir.LINETYPE == ORFLINE_LINETYPE.KosulAciklama || satir.LINETYPE == ORFLINE_LINETYPE.Promosyon)
                    {
                        if (gerceklesti)
                        {
                            continue; // Bağlı olduğu malzeme satırı atlandıysa gösterme
                        }
                    }
                    else
                    {
                        // Any other line type that gets here is a kept material line or a
                        // different type, and it clears the flag for the lines that follow it.
                        gerceklesti = false;
                    }

                    // Line types other than material, discount and promotion that reach this call
                    // make SatirOlustur throw.
                    var satirModel = SatirOlustur(satir, birimler, ambarlar, sira);
                    entity.Satirlar.Add(satirModel);
                    sira++;
                }
            }

            return response;
        }

        /// <summary>
        /// Fiş satırı modeli oluşturur.
        /// </summary>
        private SevkiyatPlaniFisSatiri SatirOlustur(LG_FFF_PP_ORFLINE orfline, List<LG_FFF_UNITSETL> birimler, List<L_CAPIWHOUSE> ambarlar, short siraNo)
        {
            // Accepts only material, discount and promotion lines; any other line type ends the
            // conversion with an exception.
            if (orfline.LINETYPE != ORFLINE_LINETYPE.Malzeme && orfline.LINETYPE != ORFLINE_LINETYPE.Indirim && orfline.LINETYPE != ORFLINE_LINETYPE.Promosyon)
                throw new InvalidOperationException("Sadece malzeme, indirim ve promosyon içeren siparişler desteklenmektedir");

            var erpFirmaContext = _selnotia.GetERPContext(_erpVeritabani).GetFirmContext(_firmaNo);
            var erpContext = _selnotia.GetERPContext(_erpVeritabani);

            // Discount lines get no product lookup, so their code and names stay empty and
            // tracking falls back to no tracking.
            var urun = orfline.LINETYPE == ORFLINE_LINETYPE.Malzeme || orfline.LINETYPE == ORFLINE_LINETYPE.Promosyon ? erpFirmaContext.ITEMS.IdIleBul(orfline.STOCKREF) : null;
            var varyant = orfline.VARIANTREF > 0 ? erpFirmaContext.VARIANT.IdIleBul(orfline.VARIANTREF) : null;
            var satElemani = orfline.SALESMANREF > 0 ? erpContext.SLSMAN.IdIleBul(orfline.SALESMANREF) : null;

            // The planned and ordered quantities are both the remaining amount, for example 10
            // ordered minus 4 shipped gives 6. The quantity to ship starts at 0. The exchange rate
            // date is today, and each line gets a new lower-case Guid.
            var response = new SevkiyatPlaniFisSatiri()
            {
                SiparisSatiriERPId = orfline.LOGICALREF,
                FisAltSatiri = orfline.GLOBTRANS == 1,
                SiraNo = siraNo,
                Tur = orfline.LINETYPE.Cast<SevkiyatPlaniFisSatiriTuru>(),
                UrunId = orfline.STOCKREF,
                Kod = urun?.CODE ?? string.Empty,
                Aciklama = urun?.NAME ?? string.Empty,
                Aciklama2 = urun?.NAME3 ?? string.Empty,
                Aciklama3 = urun?.NAME4 ?? string.Empty,
                BirimSetiId = orfline.USREF,
                BirimId = orfline.UOMREF,
                Birim = birimler.FirstOrDefault(x => x.LOGICALREF == orfline.UOMREF)?.NAME ?? string.Empty,
                Carpan1 = orfline.UINFO1,
                Carpan2 = orfline.UINFO2,
                Izleme = urun != null ? urun.TRACKTYPE.Cast<MalzemeIzlemeTuru>() : MalzemeIzlemeTuru.IzlemeYapilmiyor,
                Varyantli = (urun?.CANCONFIGURE ?? 0) == 1,
                VaryantId = varyant?.LOGICALREF ?? null,
                VaryantKodu = varyant?.CODE ?? string.Empty,
                Miktar = 0,
                PlanlamaMiktari = orfline.AMOUNT - orfline.SHIPPEDAMOUNT,
                SiparisMiktari = orfline.AMOUNT - orfline.SHIPPEDAMOUNT,
                Oran = orfline.DISCPER,
                BirimFiyat = orfline.PRICE,
                Tutar = orfline.TOTAL,
                DovizTuru = orfline.TRCURR.Cast<DovizTuru>(),
                DovizKuruRaporlama = orfline.REPORTRATE,
                DovizKuru = orfline.TRRATE,
                DovizKuruTarihi = System.DateTime.Now.Date,
                BirimFiyatDoviz = 0,
                TutarDoviz = 0,
                KdvOrani = orfline.VAT,
                KdvMatrahi = orfline.VATMATRAH,
                KdvMatrahiDoviz = 0,
                KdvTutari = orfline.VATAMNT,
                KdvTutariDoviz = 0,
                NetTutar = orfline.LINENET,
                NetTutarDoviz = 0,
                AmbarNo = orfline.SOURCEINDEX,
                AmbarAdi = ambarlar.FirstOrDefault(x => x.NR == orfline.SOURCEINDEX)?.NAME ?? string.Empty,
                SatirAciklamasi = orfline.LINEEXP,
                HareketOzelKodu = orfline.SPECODE,
                HareketOzelKodu2 = orfline.SPECODE2,
                SatisElemaniId = orfline.SALESMANREF,
                SatisElemaniKodu = satElemani?.CODE ?? string.Empty,
                Guid = System.Guid.NewGuid().ToString().ToLower(),
            };

            // Foreign currency values are the local values divided by the line's exchange rate,
            // for example a price of 100 at rate 25 gives 4. A zero rate yields 0 instead of
            // dividing by zero.
            response.BirimFiyatDoviz = response.DovizKuru == 0 ? 0 : (response.BirimFiyat / response.DovizKuru);
            response.TutarDoviz = response.DovizKuru == 0 ? 0 : (response.Tutar / response.DovizKuru);
            response.KdvMatrahiDoviz = response.DovizKuru == 0 ? 0 : (response.KdvMatrahi / response.DovizKuru);
            response.KdvTutariDoviz = response.DovizKuru == 0 ? 0 : (response.KdvTutari / response.DovizKuru);
            response.NetTutarDoviz = response.DovizKuru == 0 ? 0 : (response.NetTutar / response.DovizKuru);

            return response;
        }
    }
}
