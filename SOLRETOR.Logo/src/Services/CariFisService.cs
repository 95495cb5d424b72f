/*
 * Writes a current-account fiche into the period context, and only inside an open database
 * transaction. The fiche's lines, optional bank lines and payment transactions go in with it.
 * EkleTx adds the header and then walks its lines: each line takes the header's LOGICALREF and is
 * added. It then hands its own LOGICALREF to its bank line and gets payment transactions. A line
 * with a positive PAYDEFREF is split through its payment plan; any other line gets one cash
 * payment on the line date.
 */
using System;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Modules;
using SOLRETOR.Logo.Modules.PayPlans;

namespace SOLRETOR.Logo.Services
{
    public class CariFisService
    {
        /// <summary>
        /// Shared with every other service built on the same period context; all writes here go
        /// through it.
        /// </summary>
        private readonly PeriodContext _periodContext;

        public CariFisService(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        public void EkleTx(LG_FFF_PP_CLFICHE clfiche)
        {
            Check.NotNull(clfiche, nameof(clfiche));
            // One fiche becomes many inserts that belong together, so the method refuses to run
            // outside a transaction.
            if (_periodContext.Database.HasTransaction == false)
            {
                throw new InvalidOperationException("Transaction olmadan kayıt yapılamaz");
            }

            _periodContext.CLFICHE.Ekle(clfiche);

            // Order matters here. The header is passed to Ekle before the loop so that its
            // LOGICALREF can be copied into each line. Each line is added before its bank line and
            // payments for the same reason.
            foreach (var clfline in clfiche.CLFLINES)
            {
                clfline.SOURCEFREF = clfiche.LOGICALREF;
                _periodContext.CLFLINE.Ekle(clfline);

                if (clfline.BNFLINE != null)
                {
                    clfline.BNFLINE.CLFLINEREF = clfline.LOGICALREF;
                    _periodContext.BNFLINE.Ekle(clfline.BNFLINE);
                }

                OdemePlaniIslemleriniEkle(clfline);
            }
        }

        private void OdemePlaniIslemleriniEkle(LG_FFF_PP_CLFLINE clfline)
        {
            // A zero or negative PAYDEFREF means there is no plan, so the line falls through to a
            // single payment.
            if (clfline.PAYDEFREF > 0)
            {
                OdemePlaniIleOdemePlaniIslemleriniEkle(clfline);
                return;
            }

            FisTarihineOdemePlaniIslemiEkle(clfline);
        }

        private void FisTarihineOdemePlaniIslemiEkle(LG_FFF_PP_CLFLINE clfline)
        {
            // Builds exactly one payment. A line with AMOUNT 500 yields TOTAL 500 and PAYNO 1,
            // with both DATE_ and DISCDUEDATE set to the line date and the cash payment type.
            // PROCDATE is today's date with the time cleared.
            var paytrans = new LG_FFF_PP_PAYTRANS();
            paytrans.CARDREF = clfline.CLIENTREF;
            paytrans.MODULENR = MODULENR.CariHesapFisi;
            paytrans.SIGN = clfline.SIGN;
            paytrans.FICHEREF = clfline.LOGICALREF;
            paytrans.TRCODE = (short)clfline.TRCODE;
            paytrans.TRCURR = clfline.TRCURR;
            paytrans.TRRATE = clfline.TRRATE;
            paytrans.REPORTRATE = clfline.REPORTRATE;
            paytrans.BANKACCREF = clfline.BANKACCREF;
            paytrans.PROCDATE = DateTime.Now.Date;
            paytrans.DATE_ = clfline.DATE_;
            paytrans.DISCDUEDATE = clfline.DATE_;
            paytrans.TOTAL = clfline.AMOUNT;
            paytrans.PAYNO = 1;
            paytrans.PAYMENTTYPE = (byte)PAYMENTTYPE.Nakit;
            _periodContext.PAYTRANS.Ekle(paytrans);
        }

        private void OdemePlaniIleOdemePlaniIslemleriniEkle(LG_FFF_PP_CLFLINE clfline)
        {
            if (clfline.PAYDEFREF == default(int))
            {
                throw new InvalidOperationException("Fişe tanımlı ödeme planı referansı bulunamadı");
            }

            var odemePlani = _periodContext.FirmContext.PAYPLANS.IdIleBul(clfline.PAYDEFREF);
            if (odemePlani == null)
            {
                throw new InvalidOperationException($"Ödeme planı bulunamadı. Id: {clfline.PAYDEFREF}");
            }

            var odemePlaniSatirlari = _periodContext.FirmContext.PAYLINES.OdemePlaniReferansiIleBul(odemePlani.LOGICALREF);
            // A plan with no lines ends here, leaving the line with no payment transaction at all,
            // not even the single fallback one.
            if (odemePlaniSatirlari.Count == 0)
            {
                return;
            }

            var formul = new OdemePlaniFormul();
            // The formula builds the rows from the plan lines, the line amount and the line date.
            // The loop below only stamps the card, fiche, sign, code, currency and bank fields
            // onto each row before adding it.
            var odemeIslemSatirlari = formul.OdemeIslemSatirlariOlustur(odemePlaniSatirlari, clfline.AMOUNT, clfline.DATE_);

            for (var i = 0; i < odemeIslemSatirlari.Count; i++)
            {
                var paytrans = odemeIslemSatirlari[i];
                paytrans.CARDREF = clfline.CLIENTREF;
                paytrans.MODULENR = MODULENR.CariHesapFisi;
                paytrans.SIGN = clfline.SIGN;
                paytrans.FICHEREF = clfline.LOGICALREF;
                paytrans.TRCODE = (short)clfline.TRCODE;
                paytrans.TRCURR = clfline.TRCURR;
                paytrans.TRRATE = clfline.TRRATE;
                paytrans.REPORTRATE = clfline.REPORTRATE;
                paytrans.BANKACCREF = clfline.BANKACCREF;
                _periodContext.PAYTRANS.Ekle(paytrans);
            }
        }
    }
}
