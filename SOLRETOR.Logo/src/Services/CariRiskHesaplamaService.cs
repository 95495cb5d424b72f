/*
 * Applies a stock fiche to an account's in-memory risk record. First, the shipped part of each
 * linked order is taken off the order risk totals. Then either the fiche's invoice amount or its
 * dispatch net total is added. The service holds no context and saves nothing, so the caller must
 * persist CLRNUMS. The caller must also have loaded the order lines, and any invoice with its
 * account line, beforehand.
 */
using System;
using System.Linq;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services
{
    public class CariRiskHesaplamaService
    {
        public void StokFisiniUygula(LG_FFF_PP_CLRNUMS clrnums, LG_FFF_PP_STFICHE stfiche)
        {
            Check.NotNull(clrnums, nameof(clrnums));
            Check.NotNull(stfiche, nameof(stfiche));

            // Only fiches whose AFFECTRISK is zero are applied; any other value leaves the record
            // untouched.
            if (stfiche.AFFECTRISK != default(byte))
            {
                return;
            }

            SiparisToplamlariniDus(clrnums, stfiche);

            IrsaliyeToplaminiEkle(clrnums, stfiche);
        }

        private void SiparisToplamlariniDus(LG_FFF_PP_CLRNUMS clrnums, LG_FFF_PP_STFICHE stfiche)
        {
            if (stfiche.STLINES == null)
            {
                return;
            }

            foreach (var stline in stfiche.STLINES)
            {
                // Lines with no order reference, and cancelled lines, have no order risk to
                // release.
                if (stline.ORDTRANSREF == default(int) || stline.CANCELLED == (byte)CancelStatus.Iptal)
                {
                    continue;
                }

                var orfline = stline.ORFLINE;
                if (orfline == null)
                {
                    throw new InvalidOperationException($"Risk hesabı için satırın bağlı olduğu sipariş satırı yüklenmelidir. Sipariş Satırı Id: {stline.ORDTRANSREF}");
                }

                // Nothing is subtracted for order lines with AFFECTRISK 1 or cancelled order
                // lines.
                if (orfline.AFFECTRISK == 1 || orfline.CANCELLED == (byte)CancelStatus.Iptal)
                {
                    continue;
                }

                var dusecekRiskTutari = SevkiyatIleDusecekRiskTutariHesapla(orfline, stline.MiktarAnaBirim());
                if (dusecekRiskTutari <= 0)
                {
                    continue;
                }

                // Statuses other than shippable and suggestion change neither total.
                if (orfline.STATUS == ORFICHE_STATUS.SevkEdilebilir)
                {
                    clrnums.ORDRISKTOTAL -= dusecekRiskTutari;
                }
                else if (orfline.STATUS == ORFICHE_STATUS.Oneri)
                {
                    clrnums.ORDRISKTOTALSUGG -= dusecekRiskTutari;
                }
            }
        }

        private void IrsaliyeToplaminiEkle(LG_FFF_PP_CLRNUMS clrnums, LG_FFF_PP_STFICHE stfiche)
        {
            // An invoiced fiche counts at its account line amount in the open-account total, and
            // nothing goes to the dispatch totals.
            if (stfiche.INVOICE != null && stfiche.INVOICE.CLFLINE != null)
            {
                clrnums.ACCRISKTOTAL += stfiche.INVOICE.CLFLINE.AMOUNT;
                return;
            }

            if (stfiche.TRCODE != STFICHE_TRCODE.ToptanSatisIrsaliyesi && stfiche.TRCODE != STFICHE_TRCODE.PerakendeSatisIrsaliyesi)
            {
                return;
            }

            // Status zero counts as a real dispatch; any other status goes to the suggestion
            // total.
            if (stfiche.STATUS == default(byte))
            {
                clrnums.DESPRISKTOTAL += stfiche.NETTOTAL;
                return;
            }

            clrnums.DESPRISKTOTALSUG += stfiche.NETTOTAL;
        }

        private double SevkiyatIleDusecekRiskTutariHesapla(LG_FFF_PP_ORFLINE orfline, double sevkEdilenMiktarAnaBirim)
        {
            var siparisMiktariAnaBirim = orfline.MiktarAnaBirim();
            if (siparisMiktariAnaBirim <= 0)
            {
                return default(double);
            }

            // Worked example: an order line with net incl. VAT 1180 for 10 main units, 4 shipped
            // and 3 remaining. The minimum is 3, so 1180 / 10 * 3 = 354 is released. Shipping
            // never releases more than the remaining quantity allows.
            var dusecekMiktarAnaBirim = Math.Min(sevkEdilenMiktarAnaBirim, orfline.KalanMiktarAnaBirim());
            if (dusecekMiktarAnaBirim <= 0)
            {
                return default(double);
            }

            return orfline.NetTutarKdvDahil() / siparisMiktariAnaBirim * dusecekMiktarAnaBirim;
        }
    }
}
