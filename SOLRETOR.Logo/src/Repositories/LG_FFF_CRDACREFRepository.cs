using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Reads and inserts the accounting account links of cards in the firm-specific table.
    /// </summary>
    public class LG_FFF_CRDACREFRepository : FirmRepositoryBase
    {
        public LG_FFF_CRDACREFRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtreye göre kart muhasebe hesaplarını bulur.
        /// </summary>
        /// <param name="filtre"><see cref="KartMuhasebeHesabiFiltre"/> nesnesi.</param>
        /// <returns>Kart muhasebe hesapları koleksiyonu.</returns>
        public List<LG_FFF_CRDACREF> Bul(KartMuhasebeHesabiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_CRDACREF>()
                .Where(filtre)
                .ToList<LG_FFF_CRDACREF>();
        }

        /// <summary>
        /// Yeni kart muhasebe hesapları ekler.
        /// </summary>
        /// <param name="crdacref"><see cref="LG_FFF_CRDACREF"/></param>
        public void Ekle(LG_FFF_CRDACREF crdacref)
        {
            Check.NotNull(crdacref, nameof(crdacref));

            // Inserts without checking for an existing link to the same card.
            Insert(crdacref);
        }
    }
}
