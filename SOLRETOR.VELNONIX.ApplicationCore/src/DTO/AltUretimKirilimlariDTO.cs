/*
 * Holds one row of a recipe-based production breakdown: the recipe and its product, an account,
 * original and required quantities and costs, unit multipliers, linked production ids and four
 * dates. ParentKey, Key and Level are plain values set by whoever builds the rows, and nothing
 * here links the rows to each other or checks them. The type has no behaviour beyond its defaults.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class AltUretimKirilimlariDTO
        {
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public string ReceteAciklama { get; set; }
        public int ReceteMamulId { get; set; }
        public string ReceteMamulKodu { get; set; }
        public string ReceteMamulAciklama { get; set; }
        public string ReceteMamulBirim { get; set; }
        public int Carild { get; set; }
        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public double OrjinalMiktar { get; set; }
        public double OrjinalMaliyet { get; set; }
        public double Maliyet { get; set; }
        public double ReceteSarfMiktari { get; set; }
        public double IhtiyacSarfMiktari { get; set; }
        public double FiiliMiktar { get; set; }
        public double RezerveMiktari { get; set; }
        public double IhtiyacMiktari { get; set; }
        public double ReceteMamulMiktari { get; set; }
        public double UretilecekMiktar { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public int OlusanUretimId { get; set; }
        public int UstUretimId { get; set; }
        public int AnaUretimId { get; set; }
        public string AnaUretimNo { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime BaslangicTarihi { get; set; }
        public DateTime BitisTarihi { get; set; }
        public DateTime TerminTarihi { get; set; }
        /// <summary>
        /// Starts as true, so a newly created row counts as selected until a caller clears it.
        /// </summary>
        public bool Sec { get; set; } = true;

        public string ParentKey { get; set; }

        public string Key { get; set; }

        public int Level { get; set; }


        /// <summary>
        /// Only the strings are given values here. Ids, quantities and multipliers start at zero,
        /// and the four DateTime fields start at the default DateTime.
        /// </summary>
        public AltUretimKirilimlariDTO()
            {
            ReceteKodu = string.Empty;
            ReceteAciklama = string.Empty;
            ReceteMamulKodu = string.Empty;
            ReceteMamulAciklama = string.Empty;
            ReceteMamulBirim = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            AnaUretimNo = string.Empty;
            ParentKey = string.Empty;
            Key = string.Empty;
            }
        }
    }
