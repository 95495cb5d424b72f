/*
 * Carries one filled-in process quality control form: links to the form, production, optional work
 * order, operation, machine, equipment and operator, plus the result, action, audit users and
 * times, measuring device ids and entered field values. MaxLength caps four text fields at 100,
 * 50, 250 and 500 characters for validators that read data annotations. The constructor starts
 * those strings empty and both lists empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ProsesKaliteKontrolFormGirisiDTO
    {
        public int Id { get; set; }

        public int ProsesKaliteKontrolFormuId { get; set; }

        public int UretimId { get; set; }

        /// <summary>
        /// Nullable, like MAKOREKIPID, Tur, DuzenlenmeTarihi and DuzenleyenId, where null means no
        /// value. The non-nullable int ids default to zero instead.
        /// </summary>
        public int? IsEmriId { get; set; }

        public ProsesKaliteKontrolFormGirisiSonuc Sonuc { get; set; }

        [MaxLength(100)]
        public string OperasyonAdi { get; set; }

        public int? MAKOREKIPID { get; set; }

        public ProsesKaliteKontrolTuru? Tur { get; set; }

        public int FisNo { get; set; }

        public int OperasyonId { get; set; }

        [MaxLength(50)]
        public string DosyaVeritabani { get; set; }

        public int OlusturanId { get; set; }

        public DateTime OlusturmaTarihi { get; set; }

        public DateTime? DuzenlenmeTarihi { get; set; }

        public int? DuzenleyenId { get; set; }

        public int MakineId { get; set; }

        public int EkipmanId { get; set; }

        public int OperatorNo { get; set; }

        [MaxLength(250)]
        public string LotBilgisi { get; set; }

        public KaliteKontrolAksiyonu Aksiyon { get; set; }

        [MaxLength(500)]
        public string SartliKabulNedeni { get; set; }

        public List<int> UretimOlcumCihaziIdleri { get; set; }

        /// <summary>
        /// One entry per form field, each naming its field through ProsesKaliteKontrolFormAlaniId.
        /// </summary>
        public List<ProsesKaliteKontrolFormGirisiDegerDTO> Degerler { get; set; }

        public ProsesKaliteKontrolFormGirisiDTO()
        {
            OperasyonAdi = string.Empty;
            DosyaVeritabani = string.Empty;
            LotBilgisi = string.Empty;
            SartliKabulNedeni = string.Empty;
            UretimOlcumCihaziIdleri = new List<int>();
            Degerler = new List<ProsesKaliteKontrolFormGirisiDegerDTO>();
        }
    }
}
