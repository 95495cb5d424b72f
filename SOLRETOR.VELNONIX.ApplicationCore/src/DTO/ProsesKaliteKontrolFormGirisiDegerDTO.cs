/*
 * Holds the value entered for one field of a quality control form entry, with creator, creation
 * and change times, and attached files. The constructor starts the value empty and the file list
 * empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ProsesKaliteKontrolFormGirisiDegerDTO
    {
        public int Id { get; set; }

        public int ProsesKaliteKontrolFormAlaniId { get; set; }

        /// <summary>
        /// Validation accepts an empty string but rejects null, and it caps the text at 500
        /// characters. The constructor's empty default satisfies both rules.
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(500)]
        public string Deger { get; set; }

        public int OlusturanId { get; set; }

        public DateTime OlusturmaTarihi { get; set; }

        public DateTime? DegistirmeTarihi { get; set; }

        public List<Dosya> Dosyalar { get; set; }

        public ProsesKaliteKontrolFormGirisiDegerDTO()
        {
            Deger = string.Empty;
            Dosyalar = new List<Dosya>();
        }
    }
}
