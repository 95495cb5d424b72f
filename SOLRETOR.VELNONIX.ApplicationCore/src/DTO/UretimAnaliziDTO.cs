/*
 * Holds one material's production analysis figures. Six of the numbers are stored and four are
 * computed from them on every read. For example, if stock is 50, open orders 100, order production
 * in progress 30, to be put into production 20, stock production in progress 10 and stock
 * production 5, then UretimeAlinmamisMiktar is 70, UretimeAlinmayiBekleyenMiktar is 50,
 * StogaUretilecekMiktar is 15 and StokUretimKarsilama is 15.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UretimAnaliziDTO
    {
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public string Birim { get; set; }
        public double StokMiktari { get; set; }
        /// <summary>
        /// Stored only. None of the computed properties use it.
        /// </summary>
        public double MrpAmbarStokMiktari { get; set; }
        public double KapanmamisSiparisMiktari { get; set; }
        public double DevamEdenSiparisUretimi { get; set; }
        /// <summary>
        /// Open order quantity minus order production in progress. It is negative when more is in
        /// progress than ordered.
        /// </summary>
        public double UretimeAlinmamisMiktar { get { return this.KapanmamisSiparisMiktari - this.DevamEdenSiparisUretimi; } }
        public double StogaUretimMiktari { get; set; }
        public double DevamEdenStogaUretim { get; set; }
        public double StogaUretilecekMiktar { get { return this.DevamEdenStogaUretim + this.StogaUretimMiktari; } }
        public double UretimeAlinacakMiktar { get; set; }
        /// <summary>
        /// Built from UretimeAlinmamisMiktar, so it reflects changes to any of its three inputs.
        /// </summary>
        public double UretimeAlinmayiBekleyenMiktar { get { return this.UretimeAlinmamisMiktar - this.UretimeAlinacakMiktar; } }
        /// <summary>
        /// Stock plus stock-bound production minus the quantity still waiting. A negative result
        /// means these sources fall short of the waiting quantity.
        /// </summary>
        public double StokUretimKarsilama { get { return this.StokMiktari + this.StogaUretilecekMiktar - this.UretimeAlinmayiBekleyenMiktar; } }

        public UretimAnaliziDTO()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Birim = string.Empty;
        }
    }
}
