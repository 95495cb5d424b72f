/*
 * Maintains a current account's risk record (CLRNUMS) in the period context.
 * CariRiskBilgileriniGuncelle is a partial update: it loads the account's record or starts a new
 * one, and copies over only the settings the DTO supplies. It then inserts or updates depending on
 * whether the record already has a LOGICALREF. AcikHesapToplamTutariniBakiyeOlarakGuncelle needs
 * that record to exist already. It resets the record's open-account risk total to the account
 * balance, read from the firm's account view for the context's period.
 */
using System;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    public class CariRiskBilgileriService
    {
        private readonly PeriodContext _periodContext;

        public CariRiskBilgileriService(PeriodContext periodContext)
        {
            _periodContext = periodContext;
        }

        /// <summary>
        /// A null DTO field leaves the stored value unchanged, so a caller can send only what it
        /// wants to change. Sending nothing for an account with no record still inserts a new
        /// record holding only CLCARDREF.
        /// </summary>
        public void CariRiskBilgileriniGuncelle(int cariId, CariRiskBilgileriniGuncelleDto parametreler)
        {
            Check.Reference(cariId, nameof(cariId));

            var clrnums = _periodContext.CLRNUMS.CariIdIleBul(cariId);
            if (clrnums == null)
            {
                // A fresh record gets only its account reference here. Its LOGICALREF stays at the
                // default, which later routes it to Ekle instead of Guncelle.
                clrnums = new LG_FFF_PP_CLRNUMS();
                clrnums.CLCARDREF = cariId;
            }

            if (parametreler.RiskKontrolTuru != null)
            {
                clrnums.RISKCTRLTYPE = parametreler.RiskKontrolTuru.Value;
            }

            // Flag fields go through Convert.ToInt16, while limit and over-limit fields are copied
            // as they are. The RISKTYPES numbers do not follow the order of the properties: open
            // account 1, own cheques 2, customer cheques 3, dispatch 4, shippable order 5,
            // suggested order 6, endorsed cheques 7, suggested dispatch 8.
            if (parametreler.AcikHesapRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES1 = Convert.ToInt16(parametreler.AcikHesapRiskLimitiKontrolu);
            }

            if (parametreler.KendiCekSenetlerimizRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES2 = Convert.ToInt16(parametreler.KendiCekSenetlerimizRiskLimitiKontrolu);
            }

            if (parametreler.MusteriCekSenetleriRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES3 = Convert.ToInt16(parametreler.MusteriCekSenetleriRiskLimitiKontrolu);
            }

            if (parametreler.CiroCekSenetleriRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES7 = Convert.ToInt16(parametreler.CiroCekSenetleriRiskLimitiKontrolu);
            }

            if (parametreler.IrsaliyeRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES4 = Convert.ToInt16(parametreler.IrsaliyeRiskLimitiKontrolu);
            }

            if (parametreler.IrsaliyeOneriRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES8 = Convert.ToInt16(parametreler.IrsaliyeOneriRiskLimitiKontrolu);
            }

            if (parametreler.SiparisSevkedilebilirRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES5 = Convert.ToInt16(parametreler.SiparisSevkedilebilirRiskLimitiKontrolu);
            }

            if (parametreler.SiparisOneriRiskLimitiKontrolu != null)
            {
                clrnums.RISKTYPES6 = Convert.ToInt16(parametreler.SiparisOneriRiskLimitiKontrolu);
            }

            // Limits per risk type. Each maps to the CLRNUMS limit column of the same type, and
            // the SUG/SUGG columns hold the suggestion variants.
            if (parametreler.AcikHesapRiskLimiti != null)
            {
                clrnums.ACCRISKLIMIT = parametreler.AcikHesapRiskLimiti.Value;
            }

            if (parametreler.KendiCekSenetlerimizRiskLimiti != null)
            {
                clrnums.MYCSRISKLIMIT = parametreler.KendiCekSenetlerimizRiskLimiti.Value;
            }

            if (parametreler.MusteriCekSenetleriRiskLimiti != null)
            {
                clrnums.CSTCSRISKLIMIT = parametreler.MusteriCekSenetleriRiskLimiti.Value;
            }

            if (parametreler.CiroCekSenetleriRiskLimiti != null)
            {
                clrnums.CSTCSCIRORISKLIMIT = parametreler.CiroCekSenetleriRiskLimiti.Value;
            }

            if (parametreler.IrsaliyeRiskLimiti != null)
            {
                clrnums.DESPRISKLIMIT = parametreler.IrsaliyeRiskLimiti.Value;
            }

            if (parametreler.IrsaliyeOneriRiskLimiti != null)
            {
                clrnums.DESPRISKLIMITSUG = parametreler.IrsaliyeOneriRiskLimiti.Value;
            }

            if (parametreler.SiparisSevkedilebilirRiskLimiti != null)
            {
                clrnums.ORDRISKLIMIT = parametreler.SiparisSevkedilebilirRiskLimiti.Value;
            }

            if (parametreler.SiparisOneriRiskLimiti != null)
            {
                clrnums.ORDRISKLIMITSUGG = parametreler.SiparisOneriRiskLimiti.Value;
            }

            // What to do when each limit is exceeded, copied as raw values with no range check
            // here.
            if (parametreler.AcikHesapRiskLimitiAsildiginda != null)
            {
                clrnums.ACCRISKOVER = parametreler.AcikHesapRiskLimitiAsildiginda.Value;
            }

            if (parametreler.KendiCekSenetlerimizRiskLimitiAsildiginda != null)
            {
                clrnums.MYCSRISKOVER = parametreler.KendiCekSenetlerimizRiskLimitiAsildiginda.Value;
            }

            if (parametreler.MusteriCekSenetleriRiskLimitiAsildiginda != null)
            {
                clrnums.CSTCSRISKOVER = parametreler.MusteriCekSenetleriRiskLimitiAsildiginda.Value;
            }

            if (parametreler.CiroCekSenetleriRiskLimitiAsildiginda != null)
            {
                clrnums.CSTCSCIRORISKOVER = parametreler.CiroCekSenetleriRiskLimitiAsildiginda.Value;
            }

            if (parametreler.IrsaliyeRiskLimitiAsildiginda != null)
            {
                clrnums.DESPRISKOVER = parametreler.IrsaliyeRiskLimitiAsildiginda.Value;
            }

            if (parametreler.IrsaliyeOneriRiskLimitiAsildiginda != null)
            {
                clrnums.DESPRISKOVERSUG = parametreler.IrsaliyeOneriRiskLimitiAsildiginda.Value;
            }

            if (parametreler.SiparisSevkedilebilirRiskLimitiAsildiginda != null)
            {
                clrnums.ORDRISKOVER = parametreler.SiparisSevkedilebilirRiskLimitiAsildiginda.Value;
            }

            if (parametreler.SiparisOneriRiskLimitiAsildiginda != null)
            {
                clrnums.ORDRISKOVERSUGG = parametreler.SiparisOneriRiskLimitiAsildiginda.Value;
            }

            // A zero LOGICALREF marks a record built above rather than loaded, so it is inserted;
            // a loaded record is updated in place.
            if (clrnums.LOGICALREF == 0)
            {
                _periodContext.CLRNUMS.Ekle(clrnums);
            }
            else
            {
                _periodContext.CLRNUMS.Guncelle(clrnums);
            }
        }

        /// <summary>
        /// Unlike the partial update above, this method never creates a record and throws when the
        /// account has none.
        /// </summary>
        public void AcikHesapToplamTutariniBakiyeOlarakGuncelle(int cariId)
        {
            Check.Reference(cariId, nameof(cariId));

            var clrnums = _periodContext.CLRNUMS.CariIdIleBul(cariId);
            if (clrnums == null)
            {
                throw new InvalidOperationException($"Cariye ait risk bilgisi kaydı bulunamadı. Cari Id: {cariId}");
            }

            // The balance comes from the account view for the period the context is bound to, so
            // the same account can give different totals under different period contexts.
            var cariView = _periodContext.FirmContext.CLCARD.IdIleViewBul(_periodContext.PeriodNumber, cariId);
            if (cariView == null)
            {
                throw new InvalidOperationException($"Cari bulunamadı. Id: {cariId}");
            }

            // Only ACCRISKTOTAL is overwritten; the dispatch and order risk totals keep their
            // values.
            clrnums.ACCRISKTOTAL = cariView.Bakiye;
            _periodContext.CLRNUMS.Guncelle(clrnums);
        }
    }
}
