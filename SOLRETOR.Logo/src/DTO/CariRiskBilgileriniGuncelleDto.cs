using SOLRETOR.Logo.Models;
using System;

namespace SOLRETOR.Logo.DTO
{
    /// <summary>
    /// Request to update an account's risk settings. Every member is nullable, so each one can be
    /// given or left out on its own. The controls come in groups of three, each with a check flag,
    /// a limit and an over-limit action, for open account, our own cheques and notes, customer
    /// cheques and notes, endorsed cheques and notes, dispatches, dispatch proposals, shippable
    /// orders and order proposals. When a new risk type is added, all three members of its group
    /// should be added.
    /// </summary>
    public class CariRiskBilgileriniGuncelleDto
    {
        /// <summary>
        /// Risk kontrol türü
        /// </summary>
        public Nullable<CLRNUMS_RISKCTRLTYPE> RiskKontrolTuru { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> AcikHesapRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> KendiCekSenetlerimizRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> MusteriCekSenetleriRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> CiroCekSenetleriRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> IrsaliyeRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> IrsaliyeOneriRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> SiparisSevkedilebilirRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında uyarı verilsin mi?
        /// </summary>
        public Nullable<bool> SiparisOneriRiskLimitiKontrolu { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> AcikHesapRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> KendiCekSenetlerimizRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> MusteriCekSenetleriRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> CiroCekSenetleriRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> IrsaliyeRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> IrsaliyeOneriRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> SiparisSevkedilebilirRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti
        /// </summary>
        public Nullable<double> SiparisOneriRiskLimiti { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> AcikHesapRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> KendiCekSenetlerimizRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> MusteriCekSenetleriRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> CiroCekSenetleriRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> IrsaliyeRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> IrsaliyeOneriRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> SiparisSevkedilebilirRiskLimitiAsildiginda { get; set; }

        /// <summary>
        /// Risk limiti aşıldığında yapılacak işlem
        /// </summary>
        public Nullable<CLRNUMS_RISKOVER> SiparisOneriRiskLimitiAsildiginda { get; set; }

        public CariRiskBilgileriniGuncelleDto()
        {
        }
    }
}
