/*
 * Maps a work station to table IST, with flag columns stored as short values and related machines,
 * operators, status movements and scales held in lists. The constructor sets every string to empty
 * and creates three of the lists. Teraziler is created where it is declared, and ToString shows
 * the number and description.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("IST")]
    public class Istasyon
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("NO")]
        public int No { get; set; }
        [MaxLength(100)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        /// <summary>
        /// Faliyet, Varsayilan, Kullanimda and Silinebilir are short columns, and no meaning of
        /// their values is enforced here.
        /// </summary>
        [Column("FAL")]
        public short Faliyet { get; set; }
        [MaxLength(50)]
        [Column("OZKOD")]
        public string OzelKod { get; set; }
        [Column("DEF")]
        public short Varsayilan { get; set; }
        [Column("ACT")]
        public short Kullanimda { get; set; }
        [Column("DEL")]
        public short Silinebilir { get; set; }
        [Column("BUTONLAR")]
        public IstasyonButon Butonlar { get; set; }
        [MaxLength(200)]
        [Column("OPRTLST")]
        public string OperatorIdleri { get; set; }
        [Column("RENKKODLARI")]
        public string RenkKodlari { get; set; }
        [Column("ARGB")]
        public int? ARGB { get; set; }
        [MaxLength(50)]
        [Column("PAROLA")]
        public string Parola { get; set; }
        [Column("YAZICIAYAR")]
        public YaziciAyarTuru YaziciAyar { get; set; }
        [Column("OperatorSecimZorunlu")]
        public bool OperatorSecimZorunlu { get; set; }
        [Column("MakineSecimZorunlu")]
        public bool MakineSecimZorunlu { get; set; }
        public System.Collections.Generic.List<IstasyonMakine> Makineler { get; set; }
        public System.Collections.Generic.List<IstasyonOperator> IstasyonOperatorler { get; set; }
        public System.Collections.Generic.List<IstasyonHareket> Hareketler { get; set; }
        /// <summary>
        /// A public field created at declaration, not an auto-property set in the constructor like
        /// the other lists.
        /// </summary>
        public System.Collections.Generic.List<ISTTARTI> Teraziler = new System.Collections.Generic.List<ISTTARTI>();

        public Istasyon()
        {
            Aciklama = string.Empty;
            OzelKod = string.Empty;
            OperatorIdleri = string.Empty;
            RenkKodlari = string.Empty;
            Parola = string.Empty;
            Makineler = new System.Collections.Generic.List<IstasyonMakine>();
            IstasyonOperatorler = new System.Collections.Generic.List<IstasyonOperator>();
            Hareketler = new System.Collections.Generic.List<IstasyonHareket>();
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", No, Aciklama);
        }
    }
}
