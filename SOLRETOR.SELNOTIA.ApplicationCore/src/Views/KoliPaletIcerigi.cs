/*
 * One content line of a box or pallet: material, variant, lot or serial record, tracking number,
 * ERP and SELNOTIA locations, expiry date and quantity in the base unit.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class KoliPaletIcerigi
    {
        /// <summary>
        /// Both ids are nullable, and nothing here enforces that either one is set.
        /// </summary>
        public int? KoliId { get; set; }

        public int? PaletId { get; set; }

        public int MalzemeId { get; set; }

        public int? VaryantId { get; set; }

        public int SeriLotId { get; set; }

        public short SeriLotTuru { get; set; }

        public string SeriLotKodu { get; set; }

        public string IzlemeNumarasi { get; set; }

        public int ERPStokYeriId { get; set; }

        public string ERPStokYeriKodu { get; set; }

        public int? SELNOTIAStokYeriId { get; set; }

        public DateTime SonKullanmaTarihi { get; set; }
        
        /// <summary>
        /// Malzemenin miktari ile birim karsiligini carpip ana birimini bulur.
        /// Ör: 1 Koli Gofre Karton icinde 20 Top TNT mevcut.
        /// </summary>
        public double AnaBirimMiktari { get; set; }

        /// <summary>
        /// Strings start empty; SonKullanmaTarihi stays at default(DateTime) unless a caller
        /// assigns it.
        /// </summary>
        public KoliPaletIcerigi()
        {
            SeriLotKodu = string.Empty;
            IzlemeNumarasi = string.Empty;
            ERPStokYeriKodu = string.Empty;
        }
    }
}
