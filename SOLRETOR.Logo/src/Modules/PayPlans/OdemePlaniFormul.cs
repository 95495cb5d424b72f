/*
 * Turns LG_FFF_PAYLINES into LG_FFF_PP_PAYTRANS rows, one per line and in input order. Each line
 * needs a DAY_ of the form +N and blank MOUNTH and YEAR_. Its FORMULA is applied to the amount not
 * yet assigned, that amount then shrinks by the result, and the row's date is the start date plus
 * N days. Only formulas of the form P4, optionally followed by one /divisor, are accepted.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Modules.PayPlans;

public class OdemePlaniFormul
{
    public List<LG_FFF_PP_PAYTRANS> OdemeIslemSatirlariOlustur(List<LG_FFF_PAYLINES> odemePlaniSatirlari, double toplamTutar, DateTime baslangicTarihi)
    {
        var odemeIslemleri = new List<LG_FFF_PP_PAYTRANS>();
        // kalanTutar carries over between lines. For example, with 1000 and the formulas P4/2 then
        // P4, the first row gets 500 and the second the remaining 500. TOTALs sum to toplamTutar
        // only when the last line takes the whole rest.
        var kalanTutar = toplamTutar;
        for (int satirIndex = 0; satirIndex < odemePlaniSatirlari.Count; satirIndex++)
        {
            var odemePlaniSatiri = odemePlaniSatirlari[satirIndex];

            if (!_regexGun.IsMatch(odemePlaniSatiri.DAY_))
            {
                throw new InvalidOperationException($"Gün ({odemePlaniSatiri.DAY_}) formatı desteklenen biçimde değil");
            }

            if (!string.IsNullOrWhiteSpace(odemePlaniSatiri.MOUNTH))
            {
                throw new InvalidOperationException($"Ödeme planında ay alanı desteklenmiyor");
            }

            if (!string.IsNullOrWhiteSpace(odemePlaniSatiri.YEAR_))
            {
                throw new InvalidOperationException($"Ödeme planında yıl alanı desteklenmiyor");
            }

            var tutar = FormulHesapla(odemePlaniSatiri.FORMULA, kalanTutar);
            kalanTutar -= tutar;

            // Substring(1) drops the leading '+' that the regex required, so '+30' gives 30 days.
            // Digits beyond the int range make int.Parse throw.
            var gunDegeri = int.Parse(odemePlaniSatiri.DAY_.Substring(1));
            var tarih = baslangicTarihi.AddDays(gunDegeri);

            var odemeIslem = new LG_FFF_PP_PAYTRANS
            {
                PROCDATE = DateTime.Now.Date,
                DATE_ = tarih,
                DISCDUEDATE = tarih,
                TOTAL = tutar,
                PAYNO = (short)(satirIndex + 1),
                PAYMENTTYPE = odemePlaniSatiri.PAYMENTTYPE
            };

            odemeIslemleri.Add(odemeIslem);
        }
        return odemeIslemleri;
    }

    private readonly System.Text.RegularExpressions.Regex _regexFormul = new System.Text.RegularExpressions.Regex("^P4(/\\d+)?$");
    public bool FormulDestekleniyorMu(string formul) => _regexFormul.IsMatch(formul);

    private readonly System.Text.RegularExpressions.Regex _regexGun = new System.Text.RegularExpressions.Regex(@"^\+\d+$");

    public double FormulHesapla(string formul, double deger)
    {
        if (!FormulDestekleniyorMu(formul))
        {
            throw new InvalidOperationException($"Formül ({formul}) desteklenen formatta değil");
        }

        // The regex allows at most one /divisor, so the loop runs zero times or once: P4 returns
        // deger unchanged, and P4/4 applied to 200 returns 50.
        var parts = formul.Split('/');
        for (int i = 1; i < parts.Length; i++)
        {
            var bolen = double.Parse(parts[i]);
            // P4/0 passes the regex, so a zero divisor is rejected here before any division.
            if (bolen == 0)
            {
                throw new InvalidOperationException($"Bölen değer 0 olamaz. Formül: {formul}");
            }
            deger /= bolen;
        }
        return deger;
    }
}
