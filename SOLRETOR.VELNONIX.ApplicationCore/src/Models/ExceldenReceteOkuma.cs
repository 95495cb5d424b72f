/*
 * Carries the outcome of reading recipes from Excel: company, workplace, factory and warehouse
 * numbers with their names, the Excel rows, temporary recipes and error texts. Also holds column
 * definitions, a progress percentage with a message, and a success-or-failure result with
 * factories for each case.
 */
#nullable disable

using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Views;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class ExceldenReceteOkumaSonuc
    {
        public short FirmaNo { get; set; }
        public short IsyeriNo { get; set; }
        public string Isyeri { get; set; }
        public short FabrikaNo { get; set; }
        public string Fabrika { get; set; }
        public short SarfFireAmbariNo { get; set; }
        public string SarfFireAmbari { get; set; }
        public short UretimdenGirisAmbariNo { get; set; }
        public string UretimdenGirisAmbari { get; set; }
        /// <summary>
        /// None of the three lists is initialised here, so each stays null until assigned; callers
        /// must create it before adding rows or errors.
        /// </summary>
        public List<ExceldenReceteSatirlariViewModel> ExelSatirlari { get; set; }
        public List<ExceldenReceteSatirlariViewModel> GeciciReceteler { get; set; }
        public List<string> Hatalar { get; set; }
    }
    public class ExcelReceteTanimAlanlari
    {
        public int Sira { get; set; }
        public string Tanim { get; set; }
        public string Sutun { get; set; }
    }
    public class IlerlemeBilgisi
    {
        /// <summary>
        /// Starts at 0 explicitly, which is also the int default, so a fresh instance reports zero
        /// progress.
        /// </summary>
        public int Yuzde { get; set; } = 0;
        public string SurecBilgisi { get; set; }
    }
    public class IslemSonuc
    {
        /// <summary>
        /// The message defaults to an empty string, so a bare BasariliSonuc() gives Basarili true
        /// with Mesaj "" rather than null.
        /// </summary>
        public static IslemSonuc BasariliSonuc(string mesaj = "") =>
            new IslemSonuc() { Basarili = true, Mesaj = mesaj };
        /// <summary>
        /// Unlike the success factory, the message has no default, so every failure must state one.
        /// </summary>
        public static IslemSonuc HataliSonuc(string mesaj) =>
            new IslemSonuc() { Basarili = false, Mesaj = mesaj };
        public bool Basarili { get; set; }
        public string Mesaj { get; set; }
    }
}
