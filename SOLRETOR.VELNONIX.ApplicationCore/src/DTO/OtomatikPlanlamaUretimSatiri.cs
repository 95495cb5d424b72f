/*
 * Carries one production as a row of the automatic planning list: identity, product, quantity,
 * start and due dates, a status and an optional planning status, each paired with its own display
 * text, and two work-order counts. The constructor sets every string property to empty, so a new
 * row holds no null text. Secili starts true, so each new row begins selected.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OtomatikPlanlamaUretimSatiri
    {
        public int Sira { get; set; }

        public int UretimId { get; set; }

        public string UretimNo { get; set; }

        public string UretimAciklamasi { get; set; }

        public string MamulKodu { get; set; }

        public string MamulAciklamasi { get; set; }

        public double Miktar { get; set; }

        public DateTime BaslangicTarihi { get; set; }

        public DateTime TerminTarihi { get; set; }

        public UretimDurumu Durum { get; set; }

        public string DurumAciklamasi { get; set; }

        /// <summary>
        /// Nullable, unlike Durum, so a row can have no planning status at all.
        /// PlanlamaDurumuAciklamasi is set separately and is not derived from it.
        /// </summary>
        public UretimPlanlamaDurumu? PlanlamaDurumu { get; set; }

        public string PlanlamaDurumuAciklamasi { get; set; }

        public int IsEmriSayisi { get; set; }

        public int PlanlanacakIsEmriSayisi { get; set; }

        public bool Secili { get; set; } = true;

        public OtomatikPlanlamaUretimSatiri()
        {
            UretimNo = string.Empty;
            UretimAciklamasi = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            DurumAciklamasi = string.Empty;
            PlanlamaDurumuAciklamasi = string.Empty;
        }
    }
}
