/*
 * Row with ids, production and document numbers, a material code with three description lines and
 * a unit, and seven double quantity fields. The constructor empties all seven strings.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimdenGirisSevkedilebilirMamulViewModel
    {
        public UretimdenGirisSevkedilebilirMamulViewModel()
        {
            UretimNo = string.Empty;
            BelgeNo = string.Empty;
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            MalzemeAciklamasi2 = string.Empty;
            MalzemeAciklamasi3 = string.Empty;
            Birim = string.Empty;
        }

        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public string BelgeNo { get; set; }
        public int MamulId { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string MalzemeAciklamasi2 { get; set; }
        public string MalzemeAciklamasi3 { get; set; }
        public string Birim { get; set; }
        /// <summary>
        /// Miktar, UretilenMiktar, KalanMiktar and the four Sevk quantities are plain fields; none
        /// is derived from another here, so the code that fills this row must keep any relation
        /// between them, such as a remaining amount.
        /// </summary>
        public double Miktar { get; set; }
        public double UretilenMiktar { get; set; }
        public double KalanMiktar { get; set; }
        public double SevkEdilenMiktar { get; set; }
        public double SevkIslenmemisMiktar { get; set; }
        public double SevkEdilebilirMiktar { get; set; }
        public double SevkEdilecekMiktar { get; set; }
    }
}
