/*
 * Records one use of a special shift by a planned work order: the shift, the production, the
 * operation and station, the planned start and end, and ParcaSayisi. It has no logic; the
 * constructor only sets its four string properties to empty.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzelVardiyaPlanKullanimi
    {
        public int OzelVardiyaId { get; set; }

        public string OzelVardiyaAdi { get; set; }

        public int IsEmriId { get; set; }

        public int UretimId { get; set; }

        public string UretimNo { get; set; }

        public int OperasyonSirasi { get; set; }

        public string OperasyonAdi { get; set; }

        public string IstasyonAdi { get; set; }

        public DateTime PlanBaslangic { get; set; }

        public DateTime PlanBitis { get; set; }

        public int ParcaSayisi { get; set; }

        public OzelVardiyaPlanKullanimi()
        {
            OzelVardiyaAdi = string.Empty;
            UretimNo = string.Empty;
            OperasyonAdi = string.Empty;
            IstasyonAdi = string.Empty;
        }
    }
}
