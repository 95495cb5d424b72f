using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// One saved production-order filter slot (FILTRE rows of one NO) with its grouping choices.
    /// </summary>
    public class KayitliUretimFiltresiDTO
    {
        public short No { get; set; }

        public string Aciklama { get; set; } = string.Empty;

        public bool Kayitli { get; set; }

        public UretimFiltre Filtre { get; set; } = new UretimFiltre();

        public string Gruplama { get; set; } = string.Empty;

        public List<int> GruplamaOperasyonIdleri { get; set; } = new List<int>();

        public List<int> GruplamaIstasyonIdleri { get; set; } = new List<int>();
    }
}
