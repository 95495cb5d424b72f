/*
 * Builds one ERP offset voucher for a production record in memory. It first checks that the
 * production has a counter account and then computes the voucher date. It then adds one line for
 * each expense-type consumption on a single debit or credit side, chosen by a system setting. A
 * final line puts the summed cost on the opposite side against the production's counter account.
 * Any missing account or expense definition stops the build with an InvalidOperationException, and
 * nothing is returned in that case.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    public class UretimMuhasebeMahsupFisi
    {
        /// <summary>
        /// An expense definition is found by matching its Id to the consumption's SarfERPId; when
        /// several match, only the first is used.
        /// </summary>
        public LG_FFF_PP_EMFICHE FisOlustur(Uretim uretim, List<Masraf> masraflar, short erpKullaniciId, SistemAyarlari sistemAyarlari)
        {
            if (uretim.MuhasebeKarsiHesapId == null || uretim.MuhasebeKarsiHesapId == 0)
            {
                throw new InvalidOperationException("Üretim muhasebe hesabı seçilmelidir");
            }
            if (String.IsNullOrWhiteSpace(uretim.MuhasebeKarsiHesapKodu))
            {
                throw new InvalidOperationException("Üretim muhasebe hesap kodu seçilmelidir");
            }

            DateTime now = DateTime.Now;
            // The computed date is used for the header date, the document date, each line's date
            // and the YEAR_/MONTH_ fields.
            DateTime fisTarihi = UretimERPFisTarihiHesapla.ERPFisiTarihiHesapla(sistemAyarlari.ERPFisTarihi, uretim);

            // FICHENO is "MF" followed by the creation time in yyMMddHHmmss form, so vouchers
            // built in the same second get the same number. BRANCH takes the first comma-separated
            // entry of Isyeri, which must parse as a short or Int16.Parse throws.
            var fis = new LG_FFF_PP_EMFICHE
            {
                TRCODE = EMFICHE_TRCODE.MahsupFisi,
                FICHENO = $"MF{now.ToString("yyMMddHHmmss")}",
                DATE_ = fisTarihi.Date,
                DOCODE = uretim.BelgeNo,
                SPECODE = uretim.MuhasebeFisiOzelKodu,
                CYPHCODE = uretim.MuhasebeFisiYetkiKodu,
                BRANCH = Int16.Parse(uretim.Isyeri.Split(',')[0]),
                GENEXCTYP = 3,
                LINEEXCTYP = 2,
                TOTALACTIVE = 0,
                TOTALPASSIVE = 0,
                DOCDATE = fisTarihi.Date,
                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = uretim.ErpFisUretimAciklamasi,
                GENEXP2 = uretim.UretimAciklamasi2,
                GENEXP3 = uretim.UretimAciklamasi3,
                GENEXP4 = uretim.UretimAciklamasi4,
                CAPIBLOCK_CREADEDDATE = now,
                CAPIBLOCK_CREATEDHOUR = (Int16)now.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (Int16)now.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (Int16)now.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = erpKullaniciId
            };

            // A sign of 1 means credit and 0 means debit. Expense lines are credited only when the
            // setting is Alacak.
            short hareketYonu = (short)(sistemAyarlari.MasrafKartiMuhasebeFisiTutarTuru == MasrafKartiMuhasebeFisiTutarTuru.Alacak ? 1 : 0);
            Int16 satirNo = 1;
            double toplam = 0;
            double toplamDoviz = 0;
            // If there are no expense consumptions, the voucher holds only the counter line, with
            // zero amounts.
            foreach (UretimSarf sarf in uretim.Sarflar.Where(x => x.Tur == SarfTuru.Masraf))
            {
                Masraf masraf = masraflar.FirstOrDefault(x => x.Id == sarf.SarfERPId);
                if (masraf == null)
                {
                    throw new InvalidOperationException($"{sarf.SarfKodu} sarf satırı için masraf tanımı bulunamadı");
                }
                if (masraf.MuhasebeHesapPlaniId == null || masraf.MuhasebeHesapPlaniId == 0)
                {
                    throw new InvalidOperationException($"{masraf.Kod} masrafının muhasebe hesabı bulunamadı");
                }
                if (String.IsNullOrWhiteSpace(masraf.MuhasebeHesapPlaniKodu))
                {
                    throw new InvalidOperationException($"{masraf.Kod} masrafının muhasebe hesap kodu bulunamadı");
                }
                // A null cost counts as 0. The currency amount is the cost divided by the rate,
                // for example 500 / 25 = 20. It is 0 when the rate is null or not positive.
                double maliyet = sarf.Maliyet ?? 0;
                double maliyetDoviz = uretim.DovizKuru > 0 ? maliyet / (double)uretim.DovizKuru : 0;
                toplam += maliyet;
                toplamDoviz += maliyetDoviz;
                // KEBIRCODE is the account code up to its first dot, so "770.01" gives "770".
                fis.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                {
                    DATE_ = fis.DATE_,
                    SIGN = hareketYonu,
                    TRCODE = (short)fis.TRCODE,
                    LINENO_ = satirNo++,
                    BRANCH = fis.BRANCH,
                    ACCOUNTREF = (int)masraf.MuhasebeHesapPlaniId,
                    KEBIRCODE = masraf.MuhasebeHesapPlaniKodu.Split('.')[0],
                    ACCOUNTCODE = masraf.MuhasebeHesapPlaniKodu,
                    DEBIT = hareketYonu == 0 ? maliyet : 0,
                    CREDIT = hareketYonu == 1 ? maliyet : 0,
                    TRCURR = uretim.DovizTuru.GetValueOrDefault(),
                    TRRATE = uretim.DovizKuru.GetValueOrDefault(),
                    TRNET = maliyetDoviz,
                    YEAR_ = (short)fisTarihi.Year,
                    MONTH_ = (short)fisTarihi.Month,
                    GUID = Guid.NewGuid().ToString().ToUpper(),
                    CENTERREF = uretim.MuhasebeMasrafMerkeziId
                });
            }
            // Flipping the sign puts the counter line on the opposite side for the full total,
            // which balances the voucher.
            hareketYonu = (short)(hareketYonu == 1 ? 0 : 1);
            fis.EMFLINES.Add(new LG_FFF_PP_EMFLINE
            {
                DATE_ = fis.DATE_,
                SIGN = hareketYonu,
                TRCODE = (short)fis.TRCODE,
                LINENO_ = satirNo++,
                BRANCH = fis.BRANCH,
                ACCOUNTREF = (int)uretim.MuhasebeKarsiHesapId,
                KEBIRCODE = uretim.MuhasebeKarsiHesapKodu.Split('.')[0],
                ACCOUNTCODE = uretim.MuhasebeKarsiHesapKodu,
                DEBIT = hareketYonu == 0 ? toplam : 0,
                CREDIT = hareketYonu == 1 ? toplam : 0,
                TRCURR = uretim.DovizTuru.GetValueOrDefault(),
                TRRATE = uretim.DovizKuru.GetValueOrDefault(),
                TRNET = toplamDoviz,
                YEAR_ = (short)fisTarihi.Year,
                MONTH_ = (short)fisTarihi.Month,
                GUID = Guid.NewGuid().ToString().ToUpper()
            });
            // Every expense line is on one side and the counter line is on the other, so both
            // totals equal the summed cost. For example, debits of 300 and 200 give a credit of
            // 500, and both totals come to 500.
            fis.TOTALACTIVE = fis.EMFLINES.Sum(x => x.CREDIT);
            fis.TOTALPASSIVE = fis.EMFLINES.Sum(x => x.DEBIT);
            return fis;
        }
    }
}
