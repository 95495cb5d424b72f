/*
 * Holds one equipment movement row with upper-case property names, covering equipment, route and
 * operation data, a quantity, start and end times and a duration. All values are plain settable
 * properties, and every string starts empty.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class EkipmanHareketPlanlamaVeGerceklesenDTO
        {
        public int TUR { get; set; }
        public int ID { get; set; }
        public string GEREKCEDEGER { get; set; }
        public DateTime TARIH { get; set; }
        public int EKIPMANID { get; set; }
        public string EKIPMANACK { get; set; }
        public string EKIPMANKOD { get; set; }
        public double DEVIRHIZI { get; set; }
        public double URETIMCARPANI { get; set; }
        public string ROTA { get; set; }
        public string OPRS { get; set; }
        public string IST { get; set; }
        public string UNO { get; set; }
        public int OPRSSIRA { get; set; }
        /// <summary>
        /// MIKTAR is nullable, so a row without a quantity holds null rather than zero.
        /// </summary>
        public double? MIKTAR { get; set; }
        public DateTime OLUSTURMA_TARIHI { get; set; }
        public string MKOD { get; set; }
        /// <summary>
        /// The duration is held twice, as the four integers SUREGUN to SURESANIYE and as the
        /// CALISMASURESI text, and nothing here keeps the two in step.
        /// </summary>
        public int SUREGUN { get; set; }
        public int SURESAAT { get; set; }
        public int SUREDAKIKA { get; set; }
        public int SURESANIYE { get; set; }
        public DateTime BASLANGIC { get; set; }
        public DateTime BITIS { get; set; }
        public string CALISMASURESI { get; set; }
        public string OPRTLST { get; set; }
        public int URTID { get; set; }
        public int URTROYID { get; set; }

        public EkipmanHareketPlanlamaVeGerceklesenDTO()
            {
            GEREKCEDEGER = string.Empty;
            EKIPMANACK = string.Empty;
            EKIPMANKOD = string.Empty;
            ROTA = string.Empty;
            OPRS = string.Empty;
            IST = string.Empty;
            UNO = string.Empty;
            MKOD = string.Empty;
            CALISMASURESI = string.Empty;
            OPRTLST = string.Empty;
            }
        }
    }
