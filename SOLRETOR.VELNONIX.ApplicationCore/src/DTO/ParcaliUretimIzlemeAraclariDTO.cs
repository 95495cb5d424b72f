/*
 * Holds one flat row of production tracking data under uppercase names, with integer ids, three
 * DateTime values, double quantities and text fields. It has no behavior beyond its constructor.
 * The constructor sets all thirteen string properties to empty, so unset text reads as empty
 * rather than null.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ParcaliUretimIzlemeAraclariDTO
    {
        public int ID { get; set; }

        public int UREF { get; set; }

        /// <summary>
        /// None of the three DateTime properties is nullable, so a row that never sets them holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TTARIH { get; set; }

        public DateTime TARIH { get; set; }

        public DateTime OLUSTURMA_TARIHI { get; set; }

        public string UNO { get; set; }

        public string UACK { get; set; }

        public string ACK { get; set; }

        /// <summary>
        /// The double properties use floating-point arithmetic. Totals built from them can carry
        /// rounding error, so compare them with a tolerance.
        /// </summary>
        public double MIKTAR { get; set; }

        public double RETMIKTAR { get; set; }

        public int MAMULID { get; set; }

        public string MKOD { get; set; }

        public string MACK { get; set; }

        public double MAMULURTMIKTAR { get; set; }

        public int URTROYID { get; set; }

        public double SEVKEDILENMIKTAR { get; set; }

        public string RETSEBEP { get; set; }

        public string RETACIKLAMA { get; set; }

        public double REVIZEMIKTAR { get; set; }

        public int ISTID { get; set; }

        public string ISTASYONACK { get; set; }

        public int OPRSID { get; set; }

        public string OPERASYONACK { get; set; }

        public int OPRSSIRA { get; set; }

        public int KULID { get; set; }

        public int OPERATORNO { get; set; }

        public string OPERATORAD { get; set; }

        public int MAKINEID { get; set; }

        public string MAKINE { get; set; }

        public int VARDID { get; set; }

        public string VARACK { get; set; }

        public double UINFO1 { get; set; }

        public double UINFO2 { get; set; }

        public int UFSREF { get; set; }

        /// <summary>
        /// BOLUMID and BOLUM are both int and are set independently; nothing in this class keeps
        /// them consistent.
        /// </summary>
        public int BOLUMID { get; set; }

        public int BOLUM { get; set; }

        public string FISDURUM { get; set; }

        public int UBTID { get; set; }

        public ParcaliUretimIzlemeAraclariDTO()
        {
            UNO = string.Empty;
            UACK = string.Empty;
            ACK = string.Empty;
            MKOD = string.Empty;
            MACK = string.Empty;
            RETSEBEP = string.Empty;
            RETACIKLAMA = string.Empty;
            ISTASYONACK = string.Empty;
            OPERASYONACK = string.Empty;
            OPERATORAD = string.Empty;
            MAKINE = string.Empty;
            VARACK = string.Empty;
            FISDURUM = string.Empty;
        }
    }
}
