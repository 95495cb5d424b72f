/*
 * Holds one OzelVardiya's id and texts, its date range, an hour-range text, IlkCakisma and the
 * planned usages in PlanliIsEmirleri, starting with empty strings and an empty list.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class GenelVardiyaCakismasi
        {
        public int OzelVardiyaId { get; set; }
        public string OzelVardiyaAdi { get; set; }
        public string TurAciklama { get; set; }
        public string IstasyonAciklama { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public string SaatAraligi { get; set; }
        public DateTime IlkCakisma { get; set; }
        public List<OzelVardiyaPlanKullanimi> PlanliIsEmirleri { get; set; }

        public int PlanliIsEmriSayisi
            {
            // Reads the list's Count on every access, so it throws if PlanliIsEmirleri has been
            // set to null.
            get { return this.PlanliIsEmirleri.Count; }
            }

        public GenelVardiyaCakismasi()
            {
            OzelVardiyaAdi = string.Empty;
            TurAciklama = string.Empty;
            IstasyonAciklama = string.Empty;
            SaatAraligi = string.Empty;
            PlanliIsEmirleri = new List<OzelVardiyaPlanKullanimi>();
            }
        }
    }
