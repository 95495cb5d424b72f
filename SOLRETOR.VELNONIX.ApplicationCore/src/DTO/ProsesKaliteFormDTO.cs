/*
 * Extends ProsesKaliteKontrolFormGirisi with three string properties, which the constructor
 * initialises.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class ProsesKaliteFormDTO : ProsesKaliteKontrolFormGirisi
    {
        public string OlusturanKullanici { get; set; }
        public string DuzenleyenKullanici { get; set; }
        public string ProsesKaliteKontrolFormuAdi { get; set; }

        /// <summary>
        /// Sets each added string to empty rather than null, so a fresh instance holds no nulls in
        /// these fields until a setter assigns one.
        /// </summary>
        public ProsesKaliteFormDTO()
        {
            OlusturanKullanici = String.Empty;
            DuzenleyenKullanici = String.Empty;
            ProsesKaliteKontrolFormuAdi = String.Empty;
        }

    }
}
