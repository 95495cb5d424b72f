/*
 * Reads the current firm's bank account cards in three ways: by a filter object, by the account's
 * own LOGICALREF, or by the BANKREF that links accounts to a bank card. Each query starts from the
 * firm-scoped Select() of the base class. It ends either in a list or in a single row.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_BANKACCRepository : FirmRepositoryBase
    {
        public LG_FFF_BANKACCRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Filtreye göre banka hesabı kartlarını bulur.
        /// </summary>
        /// <param name="filtre"><see cref="BankaHesabiFiltre"/> nesnesi.</param>
        /// <returns><see cref="LG_FFF_BANKACC"/> koleksiyonu.</returns>
        public List<LG_FFF_BANKACC> Bul(BankaHesabiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_BANKACC>()
                .Where(filtre)
                .ToList<LG_FFF_BANKACC>();
        }

        /// <summary>
        /// Matches the account's own LOGICALREF and returns the first matching row, or the
        /// FirstOrDefault result when no row matches.
        /// </summary>
        public LG_FFF_BANKACC IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_BANKACC>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_BANKACC>();
        }

        /// <summary>
        /// Banka kartı identity değerine göre banka hesaplarını bulur.
        /// </summary>
        /// <param name="logicalref">Banka identity.</param>
        /// <returns>Banka hesapları koleksiyonu.</returns>
        public List<LG_FFF_BANKACC> BankaIdIleBul(int logicalref)
        {
            // Unlike IdIleBul, this matches the BANKREF foreign key, so one bank card can return
            // many accounts.
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_BANKACC>()
                .Where($"BANKREF = {logicalref}")
                .ToList<LG_FFF_BANKACC>();
        }
    }
}
