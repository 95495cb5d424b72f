using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Reads and inserts discount cards in the firm-specific table.
    /// </summary>
    public class LG_FFF_DECARDSRepository : FirmRepositoryBase
    {
        public LG_FFF_DECARDSRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Returns every discount card with no filter or ordering.
        /// </summary>
        public List<LG_FFF_DECARDS> Listele()
        {
            return Select()
                .From<LG_FFF_DECARDS>()
                .ToList<LG_FFF_DECARDS>();
        }

        /// <summary>
        /// Filtreye göre indirim kartları bulur.
        /// </summary>
        /// <param name="filtre"><see cref="IndirimFiltre"/> nesnesi.</param>
        /// <returns><see cref="LG_FFF_DECARDS"/> koleksiyonu.</returns>
        public List<LG_FFF_DECARDS> Bul(IndirimFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_DECARDS>()
                .Where(filtre)
                .ToList<LG_FFF_DECARDS>();
        }

        /// <summary>
        /// İndirim kartını kod numarasına göre bulur.
        /// </summary>
        /// <param name="kod">Indirim kart kod numarası.</param>
        /// <returns><see cref="LG_FFF_DECARDS"/> nesnesi ya da null değeri. </returns>
        public LG_FFF_DECARDS KodIleBul(string kod)
        {
            Check.NotNull(kod, nameof(kod));

            // The code is escaped before going into the quoted SQL literal so a quote character
            // cannot end the string early.
            var activeKod = ParameterHelper.EscapeString(kod);

            // Returns null when no card has this code; with duplicate codes the first row returned
            // wins.
            return Select()
                .From<LG_FFF_DECARDS>()
                .Where($"CODE = '{activeKod}'")
                .FirstOrDefault<LG_FFF_DECARDS>();
        }

        /// <summary>
        /// Yeni indirim kartı ekler.
        /// </summary>
        /// <param name="decards">Indirim kartı nesnesi.</param>
        public void Ekle(LG_FFF_DECARDS decards)
        {
            Check.NotNull(decards, nameof(decards));

            // Inserts without checking whether the code is already used.
            Insert(decards);
        }
    }
}
