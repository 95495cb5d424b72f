/*
 * Builds a Logo mahsup voucher that moves a production run's consumed costs onto its finished
 * products. Credit lines come first: one for each consumption-slip line that has an account
 * reference, then one for each expense that has a reflection account. Both kinds add their amounts
 * to a single running total. Debit lines follow, one for each product with a type-7 material
 * account mapping, and each takes that product's MaliyetDagitimOrani percent of the total. The
 * debit pass must run after both credit passes because it reads the finished total, and the header
 * totals are summed last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    /// <summary>
    /// VELNONIX maliyet dağıtım sonuç modelinden Logonun muhasebe mahsup fişi modeline dönüşüm yapar
    /// </summary>
    public class MaliyetDagitimMuhasebeMahsupFisi
    {
        /// <summary>
        /// ERPden çekilen veriler ile borç alacak hareketlerini tamamlar 200-600 satırı oluşturur.
        /// </summary>
        public LG_FFF_PP_EMFICHE FisOlustur(
            Uretim uretim,
            DateTime? fisTarihi,
            List<MaliyetDagitimUretimMamulMasraf> mamulMasraflar,
            List<LG_FFF_PP_STFICHE> erpSarfFisleri,
            List<LG_FFF_EMUHACC> muhasebeHesaplari,
            List<LG_FFF_CRDACREF> malzemeMuhasebeHesaplari,
            short erpKullaniciId)
        {
            // A single timestamp is taken once so the voucher number and creation fields all
            // agree.
            DateTime kayitZamani = DateTime.Now;

            // When no voucher date is given, the record time is used instead; either way DATE_,
            // DOCDATE and every line's YEAR_ and MONTH_ come from this one value.
            if (!fisTarihi.HasValue)
                fisTarihi = kayitZamani;

            // FICHENO is "MD" plus a 15-digit timestamp down to milliseconds; the header totals
            // start at zero and are filled in from the lines at the end.
            var fis = new LG_FFF_PP_EMFICHE
            {
                TRCODE = EMFICHE_TRCODE.MahsupFisi,
                FICHENO = $"MD{kayitZamani.ToString("yyMMddHHmmssfff")}",
                DATE_ = fisTarihi.Value.Date,
                DOCODE = string.Empty,
                SPECODE = string.Empty,
                CYPHCODE = string.Empty,
                BRANCH = (short)uretim.IsyeriNo,
                GENEXCTYP = 3,
                LINEEXCTYP = 0,
                TOTALACTIVE = 0,
                TOTALPASSIVE = 0,
                DOCDATE = fisTarihi.Value.Date,
                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = string.Empty,
                GENEXP2 = string.Empty,
                GENEXP3 = string.Empty,
                GENEXP4 = string.Empty,
                CAPIBLOCK_CREADEDDATE = kayitZamani,
                CAPIBLOCK_CREATEDHOUR = (short)kayitZamani.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (short)kayitZamani.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (short)kayitZamani.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = erpKullaniciId
            };
            // One counter is shared by all three loops, so LINENO_ runs 1, 2, 3 across credit and
            // debit lines in the order they are added.
            short siraNo = 1;

            // Running credit total that the debit lines split; consumption lines and expenses both
            // feed it.
            double mamullerHarcananTutar = 0;

            foreach (var sarfFisi in erpSarfFisleri)
            {
                foreach (var stokFisSatiri in sarfFisi.STLINES)
                {
                    //doğrudan iş emrinden gelen sarfiyatların hesabını bulup fişe dahil ediyoruz.
                    if (stokFisSatiri.ACCOUNTREF != 0)
                    {
                        // First throws if no account matches, so every nonzero ACCOUNTREF must
                        // appear in muhasebeHesaplari. KEBIRCODE below is the code up to its first
                        // dot, so "150.01.003" gives "150", and a code with no dot is kept whole.
                        var hesap = muhasebeHesaplari.First(x => x.LOGICALREF == stokFisSatiri.ACCOUNTREF);

                        //siradan mamullerin harcayan iş emri sarfları borç verilecek toplamı obtutan hesaplıyoruz.
                        mamullerHarcananTutar += stokFisSatiri.TOTAL;

                        // Line year and month come from the voucher date, so the lines carry the
                        // voucher's period.
                        fis.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                        {
                            DATE_ = fis.DATE_,
                            SIGN = 1,
                            TRCODE = (short)fis.TRCODE,
                            LINENO_ = siraNo++,
                            BRANCH = fis.BRANCH,
                            ACCOUNTREF = hesap.LOGICALREF,
                            KEBIRCODE = hesap.CODE.Split(new [] { '.' })[0],
                            ACCOUNTCODE = hesap.CODE,
                            DEBIT = 0,
                            CREDIT = stokFisSatiri.TOTAL,
                            TRCURR = 0,
                            TRRATE = 0,
                            TRNET = 0,
                            YEAR_ = (short)fisTarihi.Value.Year,
                            MONTH_ = (short)fisTarihi.Value.Month,
                            GUID = Guid.NewGuid().ToString().ToUpper()
                        });
                    }
                }
            }

            //masraflardaki muhasebe hesabına alacak borç oluşturuyoruz 320 537
            foreach (var uretimMamulMasraf in mamulMasraflar)
            {
                // Expenses with a null or zero reflection account are skipped entirely: they get
                // no line, and their cost stays out of the distributed total.
                if (uretimMamulMasraf.Masraf.MMYansitmaMuhasebeHesabiId != null && uretimMamulMasraf.Masraf.MMYansitmaMuhasebeHesabiId != 0)
                {
                    mamullerHarcananTutar += uretimMamulMasraf.Maliyet;

                    fis.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                    {
                        DATE_ = fis.DATE_,
                        SIGN = 1,
                        TRCODE = (short)fis.TRCODE,
                        LINENO_ = siraNo++,
                        BRANCH = fis.BRANCH,
                        ACCOUNTREF = uretimMamulMasraf.Masraf.MMYansitmaMuhasebeHesabiId.Value,
                        KEBIRCODE = uretimMamulMasraf.Masraf.MMYansitmaMuhasebeHesabiKod.Split(new [] { '.' })[0],
                        ACCOUNTCODE = uretimMamulMasraf.Masraf.MMYansitmaMuhasebeHesabiKod,

                        DEBIT = 0,
                        CREDIT = uretimMamulMasraf.Maliyet,
                        TRCURR = 0,
                        TRRATE = 0,
                        TRNET = 0,
                        YEAR_ = (short)fisTarihi.Value.Year,
                        MONTH_ = (short)fisTarihi.Value.Month,
                        GUID = Guid.NewGuid().ToString().ToUpper()
                    });
                }
            }

            // Each product's debit is total / 100 * rate. With a total of 1000 and rates of 40 and
            // 60, the debits are 400 and 600, so the voucher balances only when the rates of all
            // mapped products add up to 100.
            foreach (var uretimMamul in uretim.Mamuller)
            {
                // Only a mapping with TYP 7 and this product's ERP id counts; a product without
                // one gets no line, and its share of the total is not posted.
                var malzemeMuhasebeHesabi = malzemeMuhasebeHesaplari.FirstOrDefault(x => x.TYP == 7 && x.CARDREF == uretimMamul.MamulERPId);
                if (malzemeMuhasebeHesabi != null)
                {
                    // The mapping's ACCOUNTREF is resolved to the account row, which supplies the
                    // line's reference and code.
                    var hesap = muhasebeHesaplari.FirstOrDefault(x => x.LOGICALREF == malzemeMuhasebeHesabi.ACCOUNTREF);

                    fis.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                    {
                        DATE_ = fis.DATE_,
                        SIGN = 0,
                        TRCODE = (short)fis.TRCODE,
                        LINENO_ = siraNo++,
                        BRANCH = fis.BRANCH,
                        ACCOUNTREF = hesap.LOGICALREF,
                        KEBIRCODE = hesap.CODE.Split(new [] { '.' })[0],
                        ACCOUNTCODE = hesap.CODE,
                        DEBIT = (mamullerHarcananTutar / 100 * uretimMamul.MaliyetDagitimOrani),
                        CREDIT = 0,
                        TRCURR = 0,
                        TRRATE = 0,
                        TRNET = 0,
                        YEAR_ = (short)fisTarihi.Value.Year,
                        MONTH_ = (short)fisTarihi.Value.Month,
                        GUID = Guid.NewGuid().ToString().ToUpper()
                    });
                }
            }

            // TOTALACTIVE sums the debits and TOTALPASSIVE the credits; they are computed after
            // all three loops so that every added line is counted.
            fis.TOTALACTIVE = fis.EMFLINES.Sum(x => x.DEBIT);
            fis.TOTALPASSIVE = fis.EMFLINES.Sum(x => x.CREDIT);

            return fis;
        }
    }
}
