/*
 * Maps RSTSIPARIS order rows: order and due dates, order and document numbers, a project code,
 * special codes, address parts, four descriptions and creator and modifier audit fields. Uretimler
 * is an unmapped list of Uretim objects, created empty in the constructor.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("RSTSIPARIS")]
    public class SOLRETORSiparis
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("SIPARISTARIHI")]
        public DateTime SiparisTarihi { get; set; }

        [Column("SIPARISNO")]
        public string SiparisNumarasi { get; set; }

        [Column("TERMINTARIHI")]
        public DateTime TerminTarihi { get; set; }

        [Column("PRJKOD")]
        public string ProjeKodu { get; set; }

        [Column("CARI")]
        public string Cari { get; set; }

        [Column("BELGENO")]
        public string BelgeNumarasi { get; set; }

        [Column("OZELKOD")]
        public string OzelKod { get; set; }

        [Column("OZELKOD2")]
        public string OzelKod2 { get; set; }

        [Column("OZELKOD3")]
        public string OzelKod3 { get; set; }

        [Column("ADRES1")]
        public string Adres1 { get; set; }

        [Column("ADRES2")]
        public string Adres2 { get; set; }

        [Column("ULKE")]
        public string Ulke { get; set; }

        [Column("IL")]
        public string Il { get; set; }

        [Column("ILCE")]
        public string Ilce { get; set; }

        [Column("BOLGE_EYALET")]
        public string BolgeEyalet { get; set; }

        /// <summary>
        /// Aciklama reads ACIKLAMA1, so the first description's property drops the number that the
        /// other three keep.
        /// </summary>
        [Column("ACIKLAMA1")]
        public string Aciklama { get; set; }

        [Column("ACIKLAMA2")]
        public string Aciklama2 { get; set; }

        [Column("ACIKLAMA3")]
        public string Aciklama3 { get; set; }

        [Column("ACIKLAMA4")]
        public string Aciklama4 { get; set; }

        [Column("OLUSTURAN")]
        public int OlusturanKullaniciReferansi { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        /// <summary>
        /// The modifier id and date are nullable, unlike the creator pair, so they can stay unset
        /// on an order nobody changed.
        /// </summary>
        [Column("DEGISTIREN")]
        public int? DegistirenKullaniciReferansi { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }


        #region Dış referansları çağırabilmek için eklenen propertyler

        /// <summary>
        /// The setter is private and only the constructor assigns it, so outside code adds to or
        /// clears this same instance and never replaces it.
        /// </summary>
        [NotMapped]
        public List<Uretim> Uretimler { get; private set; }

        #endregion

        public SOLRETORSiparis()
        {
            this.Uretimler = new List<Uretim>();
        }
    }
}
