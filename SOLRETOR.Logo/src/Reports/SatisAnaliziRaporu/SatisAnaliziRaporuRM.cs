/*
 * Holds the result of a sales analysis: a balance, total and per-month collection and turnover
 * amounts, the extreme turnover months as integers, several lists of materials, brand names, and
 * month numbers with no collection or no sales. The constructor gives every list an empty
 * instance, so code that fills the report can add items without null checks.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.Reports.SatisAnaliziRaporu
{
    public class SatisAnaliziRaporuRM
    {
        public double Bakiye { get; set; }
        public double ToplamTahsilat { get; set; }
        /// <summary>
        /// Twelve per-month fields follow ToplamTahsilat; this class does not keep them consistent
        /// with the total.
        /// </summary>
        public double ToplamOcakTahsilat { get; set; }
        public double ToplamSubatTahsilat { get; set; }
        public double ToplamMartTahsilat { get; set; }
        public double ToplamNisanTahsilat { get; set; }
        public double ToplamMayisTahsilat { get; set; }
        public double ToplamHaziranTahsilat { get; set; }
        public double ToplamTemmuzTahsilat { get; set; }
        public double ToplamAgustosTahsilat { get; set; }
        public double ToplamEylulTahsilat { get; set; }
        public double ToplamEkimTahsilat { get; set; }
        public double ToplamKasimTahsilat { get; set; }
        public double ToplamAralikTahsilat { get; set; }

        public double ToplamCiro { get; set; }
        /// <summary>
        /// Twelve per-month fields follow ToplamCiro; as with collections, nothing here ties them
        /// to the total.
        /// </summary>
        public double ToplamOcakCiro { get; set; }
        public double ToplamSubatCiro { get; set; }
        public double ToplamMartCiro { get; set; }
        public double ToplamNisanCiro { get; set; }
        public double ToplamMayisCiro { get; set; }
        public double ToplamHaziranCiro { get; set; }
        public double ToplamTemmuzCiro { get; set; }
        public double ToplamAgustosCiro { get; set; }
        public double ToplamEylulCiro { get; set; }
        public double ToplamEkimCiro { get; set; }
        public double ToplamKasimCiro { get; set; }
        public double ToplamAralikCiro { get; set; }

        /// <summary>
        /// Plain ints; this class does not check or limit their range.
        /// </summary>
        public int EnYuksekCiroAy { get; set; }
        public int EnDusukCiroAy { get; set; }

        public List<SatisAnaliziRaporuMalzemeRM> Malzemeler { get; set; }
        public List<SatisAnaliziRaporuTekrarsizAlinanMalzemeRM> TekrarsizAlinanMalzemeler { get; set; }
        public List<string> Markalar { get; set; }

        /// <summary>
        /// Integer month lists that start empty and are filled by whoever builds the report.
        /// </summary>
        public List<int> TahsilatYapilmayanAylar { get; set; }
        public List<int> SatisYapilmayanAylar { get; set; }

        /// <summary>
        /// Every list starts empty rather than null; the setters are public, so a caller can still
        /// replace a list, including with null.
        /// </summary>
        public SatisAnaliziRaporuRM()
        {
            Malzemeler = new List<SatisAnaliziRaporuMalzemeRM>();
            TekrarsizAlinanMalzemeler = new List<SatisAnaliziRaporuTekrarsizAlinanMalzemeRM>();
            Markalar = new List<string>();

            TahsilatYapilmayanAylar = new List<int>();
            SatisYapilmayanAylar = new List<int>();
        }
    }
}
