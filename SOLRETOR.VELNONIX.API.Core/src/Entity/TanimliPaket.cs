/*
 * Maps TANIMLIPAKET rows that describe a package by module, reference, package id, unit and
 * several quantities. The unmapped Icerikler list holds TanimliPaketIcerik objects.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("TANIMLIPAKET")]
    public class TanimliPaket
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("MODUL")]
        public TanimliPaketModul Modul { get; set; }

        [Column("REF")]
        public int Ref { get; set; }

        [Column("PAKETID")]
        public int PaketId { get; set; }

        [Column("PAKETBIRIMI")]
        public string PaketBirimi { get; set; }

        [Column("PAKETMIKTARI")]
        public double PaketMiktari { get; set; }

        [Column("PAKETMAMULMIKTARI")]
        public double PaketMamulMiktari { get; set; }

        [Column("MAMULBIRIMID")]
        public int MamulBirimiId { get; set; }

        [Column("PAKETTOPLAMMIKTARI")]
        public double PaketToplamMiktari { get; set; }

        [Column("ADETSATIRNO")]
        public double AdetSatirNo { get; set; }


        #region Dış referansları çağırabilmek için eklenen propertyler

        /// <summary>
        /// Only the constructor assigns this list, so it starts empty and callers fill the same
        /// instance instead of replacing it.
        /// </summary>
        [NotMapped]
        public List<TanimliPaketIcerik> Icerikler { get; private set; }

        #endregion

        public TanimliPaket()
        {
            this.Icerikler = new List<TanimliPaketIcerik>();
        }
    }
}
