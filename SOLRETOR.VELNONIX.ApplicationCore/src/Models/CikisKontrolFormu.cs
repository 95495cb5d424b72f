/*
 * Maps an exit control form definition to FORMTANIMI. TURREF ties it to a KontrolFormGrubu, and it
 * carries creator and changer audit columns. Its two lists hold the KONTROLFORM and KONTROLSEVK
 * rows whose FORMTANIMREF points back to this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("FORMTANIMI")]
    public class CikisKontrolFormu
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TURREF")]
        public int KontrolFormGrubuId { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("MODUL")]
        public CikisKontrolFormuModulleri Moduller { get; set; }

        [Column("OLUSTURAN")]
        public int OlusturanId { get; set; }

        [Column("OLUS_TRH")]
        public DateTime OlusturmaTarihi { get; set; }

        [Column("DEGISTIREN")]
        public int? DegistirenId { get; set; }

        [Column("DEGIS_TRH")]
        public DateTime? DegistirmeTarihi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        public KontrolFormGrubu KontrolFormGrubu { get; set; }

        public List<CikisKontrolFormGirisi> CikisKontrolFormGirisleri { get; set; }
        public List<CikisKontrolFormGirisiSevk> Sevkler { get; set; }

        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check. Aktif is not
        /// set here and starts as false.
        /// </summary>
        public CikisKontrolFormu()
        {
            Aciklama = string.Empty;
            CikisKontrolFormGirisleri = new List<CikisKontrolFormGirisi>();
            Sevkler = new List<CikisKontrolFormGirisiSevk>();
        }
    }
}
