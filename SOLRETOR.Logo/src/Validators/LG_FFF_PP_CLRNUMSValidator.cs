/*
 * Checks whether a stock slip pushes a current account over its open-account or dispatch-note risk
 * limit, and returns the messages in a ValidationResult instead of throwing. Validate has
 * CariRiskHesaplamaService apply the slip to the object returned by clrnums.Kopyala, then runs
 * both limit checks on that object. Each check adds at most one error.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;

namespace SOLRETOR.Logo.Validators
{
    public class LG_FFF_PP_CLRNUMSValidator
    {
        private readonly CariRiskHesaplamaService _cariRiskHesaplamaService;

        public LG_FFF_PP_CLRNUMSValidator()
        {
            _cariRiskHesaplamaService = new CariRiskHesaplamaService();
        }

        public ValidationResult Validate(LG_FFF_PP_CLRNUMS clrnums, LG_FFF_PP_STFICHE stfiche)
        {
            Check.NotNull(stfiche, nameof(stfiche));

            var result = new ValidationResult();

            // A missing account record, or a slip with nonzero AFFECTRISK, yields an empty,
            // error-free result.
            if (clrnums == null)
            {
                return result;
            }

            if (stfiche.AFFECTRISK != 0)
            {
                return result;
            }

            LG_FFF_PP_CLRNUMS eskiCari = clrnums.Kopyala();
            _cariRiskHesaplamaService.StokFisiniUygula(eskiCari, stfiche);

            // The open-account check runs only when the slip has an invoice with a CLFLINE; the
            // dispatch-note check is always called and applies its own conditions.
            if (stfiche.INVOICE != null && stfiche.INVOICE.CLFLINE != null)
            {
                //Açık hesap riski kontrolü
                AcikHesapRiskLimitiKontrolu(eskiCari, result);
            }

            //irsaliye riski kontrolü
            IrsaliyeRiskLimitiKontrolu(eskiCari, stfiche, result);

            return result;
        }

        private void AcikHesapRiskLimitiKontrolu(LG_FFF_PP_CLRNUMS clrnums, ValidationResult result)
        {
            if (clrnums.RISKTYPES1 == 0)
            {
                return;
            }

            if (clrnums.ACCRISKOVER == 0)
            {
                return;
            }

            // With RISKCTRLTYPE 0 the figures come from the account's calculation methods;
            // otherwise the stored ACC* fields are used. Excess is total minus (limit + closed
            // risks), e.g. 1000 − (800 + 150) = 50, which adds an error showing 50.00.
            var riskLimit = clrnums.RISKCTRLTYPE == 0 ? clrnums.LimitToplamiHesapla() : clrnums.ACCRISKLIMIT;
            var risklerToplami = clrnums.RISKCTRLTYPE == 0 ? clrnums.KapananRiskleriHesapla() : clrnums.ACCRSKBLNCED;
            double toplamRisk = clrnums.RISKCTRLTYPE == 0 ? clrnums.ToplamRiskTutariHesapla() : clrnums.ACCRISKTOTAL;
            toplamRisk -= (riskLimit + risklerToplami);

            // The 0.5 tolerance means an excess of 0.4, as in 1000 − (800 + 199.6), adds no error.
            if (toplamRisk > 0.5)
            {
                result.Errors.Add(string.Format("Cari hesabın açık hesap riski aşılmıştır. (Aşılan tutar: {0:f2})", toplamRisk));
            }
        }

        private void IrsaliyeRiskLimitiKontrolu(LG_FFF_PP_CLRNUMS clrnums, LG_FFF_PP_STFICHE stfiche, ValidationResult result)
        {
            if (clrnums.RISKTYPES4 == 0)
            {
                return;
            }

            if (clrnums.DESPRISKOVER == 0)
            {
                return;
            }

            // Only wholesale and retail sales dispatch slips with STATUS 0 are checked.
            if (stfiche.TRCODE != STFICHE_TRCODE.ToptanSatisIrsaliyesi &&
                stfiche.TRCODE != STFICHE_TRCODE.PerakendeSatisIrsaliyesi)
            {
                return;
            }

            if (stfiche.STATUS != 0) return;

            // Same calculation as the open-account check, using the DESP* fields when RISKCTRLTYPE
            // is nonzero.
            var riskLimit = clrnums.RISKCTRLTYPE == 0 ? clrnums.LimitToplamiHesapla() : clrnums.DESPRISKLIMIT;
            var risklerToplami = clrnums.RISKCTRLTYPE == 0 ? clrnums.KapananRiskleriHesapla() : clrnums.DESPRSKBLNCED;
            double toplamRisk = clrnums.RISKCTRLTYPE == 0 ? clrnums.ToplamRiskTutariHesapla() : clrnums.DESPRISKTOTAL;
            toplamRisk -= (riskLimit + risklerToplami);

            if (toplamRisk > 0.5)
            {
                result.Errors.Add(string.Format("Cari hesabın irsaliye riski aşılmıştır. (Aşılan tutar: {0:f2})", toplamRisk));
            }
        }
    }

}
