/*
 * Gathers weekly calendar entries, shifts, holidays and operator leave ranges, with every list
 * created empty. CalisilanGunMu decides from HaftalikTakvim alone; the other lists and MolalariDus
 * are not read here.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class CalismaTakvimiTanimi
        {
        public List<CalismaTakvimiGunu> HaftalikTakvim { get; set; } = new List<CalismaTakvimiGunu>();
        public List<GenelVardiya> GenelVardiyalar { get; set; } = new List<GenelVardiya>();
        public List<OzelVardiya> OzelVardiyalar { get; set; } = new List<OzelVardiya>();
        public List<ResmiTatil> Tatiller { get; set; } = new List<ResmiTatil>();
        public List<OperatorIzinAraligi> OperatorIzinleri { get; set; } = new List<OperatorIzinAraligi>();
        public bool MolalariDus { get; set; } = true;

        /// <summary>
        /// Haftalık takvimde bu gün için kayıt yoksa varsayılan olarak çalışılan gün kabul edilir.
        /// </summary>
        public bool CalisilanGunMu(Gun gun)
            {
            // An empty weekly calendar means every day counts as a working day.
            if (this.HaftalikTakvim.Count == 0)
                {
                return true;
                }
            // Find returns the first matching entry, so when a day has duplicate entries only the
            // first one decides.
            var kayit = this.HaftalikTakvim.Find(x => x.Gun == gun);
            return kayit == null || kayit.CalisilirMi;
            }
        }
    }
