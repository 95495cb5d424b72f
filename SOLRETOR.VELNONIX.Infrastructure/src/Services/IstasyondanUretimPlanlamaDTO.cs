using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// One production row of the station planning screen (UretimService.PlanlamaListesiGetir), and
    /// also the screen's filter: TarihFiltreTipi picks the date range field (0 record, 1 start,
    /// 2 end, 3 due date) and the id lists narrow the productions to those with work orders on the
    /// given machines, stations or operations.
    /// </summary>
    public class IstasyondanUretimPlanlamaDTO
    {
        public int Id { get; set; }
        public string UretimNo { get; set; }
        public string MamulKodu { get; set; }
        public double TamamlananMiktar { get; set; }
        public string UstUretimNo { get; set; }
        public int SiralamaNo { get; set; }
        public int? UstUretimId { get; set; }
        public UretimDurumu Durum { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public DateTime TerminTarihi { get; set; }
        public DateTime KayitTarihi { get; set; }
        public string BelgeNo { get; set; }
        public double? Miktar { get; set; }
        public string UretimAciklamasi { get; set; }
        public string CariUnvan { get; set; }
        public int? IstasyonId { get; set; }
        public string IstasyonAdi { get; set; }
        public UretimdenGirisCikisEsitlikDurumu UretimdenGirisCikisEsitlikDurumu { get; set; }
        /// <summary>
        /// Ordered quantity plus the quantity already entered from production.
        /// </summary>
        public double SipraisToplami { get; set; }

        public int TarihFiltreTipi { get; set; }
        public DateTime? IlkTarih { get; set; }
        public DateTime? SonTarih { get; set; }
        public List<int> MakineIdleri { get; set; } = new List<int>();
        public List<int> IstasyonIdleri { get; set; } = new List<int>();
        public List<int> OperasyonIdleri { get; set; } = new List<int>();
    }
}
