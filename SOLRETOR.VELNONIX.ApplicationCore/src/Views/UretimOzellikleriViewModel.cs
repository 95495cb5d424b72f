/*
 * Groups OzellikDegerDTO lists at three levels: Uretim, IsEmri, and per Mamul entries keyed by a
 * string.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimOzellikleriViewModel
    {
        public List<OzellikDegerDTO> UretimOzellikleri { get; set; }
        /// <summary>
        /// The caller supplies the keys; Dictionary.Add throws on a duplicate key, and the indexer
        /// throws when a key is missing.
        /// </summary>
        public Dictionary<string, List<OzellikDegerDTO>> UretimMamulOzellikleri { get; set; }
        public List<OzellikDegerDTO> IsEmriOzellikleri { get; set; }

        /// <summary>
        /// All three collections start empty, so readers can enumerate them without null checks.
        /// </summary>
        public UretimOzellikleriViewModel()
        {
            UretimOzellikleri = new List<OzellikDegerDTO>();
            UretimMamulOzellikleri = new Dictionary<string, List<OzellikDegerDTO>>();
            IsEmriOzellikleri = new List<OzellikDegerDTO>();
        }
    }
}
