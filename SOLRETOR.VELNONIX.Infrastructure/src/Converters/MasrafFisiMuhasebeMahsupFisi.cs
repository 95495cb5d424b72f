/*
 * Turns an expense slip into a Logo mahsup voucher dated at the moment of the call. Each detail
 * counts only if its expense has a reflection account and it has at least one accounting line. For
 * such a detail, each accounting line becomes a credit, and one closing debit to the reflection
 * account carries their sum, so each detail balances on its own. The slip description is spread
 * over GENEXP1 to GENEXP3 in 50-character pieces.
 */
using System;
using System.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Converters
{
    public class MasrafFisiMuhasebeMahsupFisi
    {
        public LG_FFF_PP_EMFICHE FisOlustur(MasrafFisi masrafFisi, short erpKullaniciId)
        {
            DateTime kayitZamani = DateTime.Now;

            // FICHENO is "GF" plus a 15-digit timestamp down to milliseconds, and DATE_ and
            // DOCDATE are the date part of the same instant. A 120-character description fills
            // GENEXP1 and GENEXP2 with 50 characters each and GENEXP3 with 20; characters past 150
            // are dropped.
            var erpFisi = new LG_FFF_PP_EMFICHE
            {
                TRCODE = EMFICHE_TRCODE.MahsupFisi,
                FICHENO = $"GF{kayitZamani.ToString("yyMMddHHmmssfff")}",
                DATE_ = kayitZamani.Date,
                DOCODE = string.Empty,
                SPECODE = string.Empty,
                CYPHCODE = string.Empty,
                BRANCH = masrafFisi.IsyeriNo,
                GENEXCTYP = 3,
                LINEEXCTYP = (short)EMFLINE_LINEEXCTYP.ÜretimMuhasebeMahsupFisi,
                TOTALACTIVE = 0,
                TOTALPASSIVE = 0,
                DOCDATE = kayitZamani.Date,
                GUID = Guid.NewGuid().ToString().ToUpper(),
                GENEXP1 = String.Join("", masrafFisi.Aciklama.ToArray().Take(50)),
                GENEXP2 = String.Join("", masrafFisi.Aciklama.ToArray().Skip(50).Take(50)),
                GENEXP3 = String.Join("", masrafFisi.Aciklama.ToArray().Skip(100).Take(50)),
                GENEXP4 = string.Empty,
                CAPIBLOCK_CREADEDDATE = kayitZamani,
                CAPIBLOCK_CREATEDHOUR = (short)kayitZamani.TimeOfDay.Hours,
                CAPIBLOCK_CREATEDMIN = (short)kayitZamani.TimeOfDay.Minutes,
                CAPIBLOCK_CREATEDSEC = (short)kayitZamani.TimeOfDay.Seconds,
                CAPIBLOCK_CREATEDBY = erpKullaniciId,                
            };

            // Line numbers continue across details, so each group's credits are numbered just
            // before its own debit.
            short siraNo = 1;

            foreach (var masraf in masrafFisi.Detaylar)
            {                
                // A detail whose expense has a null or zero reflection account adds no lines at
                // all.
                if (masraf.Masraf.MMYansitmaMuhasebeHesabiId != null && masraf.Masraf.MMYansitmaMuhasebeHesabiId != 0)
                {
                    // Without accounting lines the debit would have no counterpart, so the detail
                    // is skipped rather than given a zero-amount line.
                    if (masraf.MuhasebeFisSatirlari.Any())
                    {
                        // The total is reset for each detail, so each debit covers only its own
                        // group's credits.
                        double masrafGeneltoplamTutar = 0;
                        foreach (var item in masraf.MuhasebeFisSatirlari)
                        {
                            masrafGeneltoplamTutar += item.Tutar;
                            erpFisi.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                            {
                                DATE_ = erpFisi.DATE_,
                                SIGN = 1,
                                TRCODE = (short)erpFisi.TRCODE,
                                LINENO_ = siraNo++,
                                BRANCH = erpFisi.BRANCH,
                                ACCOUNTREF = item.MuhasebeHesabiId,
                                KEBIRCODE = item.MuhasebeHesabiKodu.Split(new [] { '.' })[0],
                                ACCOUNTCODE = item.MuhasebeHesabiKodu,
                                DEBIT = 0,
                                CREDIT = item.Tutar,
                                TRCURR = 0,
                                TRRATE = 0,
                                TRNET = 0,
                                YEAR_ = (short)kayitZamani.Year,
                                MONTH_ = (short)kayitZamani.Month,
                                GUID = Guid.NewGuid().ToString().ToUpper()
                            });
                        }
                        // The debit is posted after the loop because it needs the group total:
                        // credits of 30 and 70 numbered 1 and 2 are followed by a debit of 100
                        // numbered 3. Its KEBIRCODE is the reflection account code up to the first
                        // dot.
                        erpFisi.EMFLINES.Add(new LG_FFF_PP_EMFLINE
                        {
                            DATE_ = erpFisi.DATE_,
                            SIGN = 0,
                            TRCODE = (short)erpFisi.TRCODE,
                            LINENO_ = siraNo++,
                            BRANCH = erpFisi.BRANCH,
                            ACCOUNTREF = masraf.Masraf.MMYansitmaMuhasebeHesabiId.Value,
                            KEBIRCODE = masraf.Masraf.MMYansitmaMuhasebeHesabiKod.Split(new [] { '.' })[0],
                            ACCOUNTCODE = masraf.Masraf.MMYansitmaMuhasebeHesabiKod,
                            DEBIT = masrafGeneltoplamTutar,
                            CREDIT = 0,
                            TRCURR = 0,
                            TRRATE = 0,
                            TRNET = 0,
                            YEAR_ = (short)kayitZamani.Year,
                            MONTH_ = (short)kayitZamani.Month,
                            GUID = Guid.NewGuid().ToString().ToUpper()
                        });
                    }
                }
            }

            // Every group balances on its own, so the two totals come out equal.
            erpFisi.TOTALACTIVE = erpFisi.EMFLINES.Sum(x => x.DEBIT);
            erpFisi.TOTALPASSIVE = erpFisi.EMFLINES.Sum(x => x.CREDIT);

            return erpFisi;
        }
    }
}
