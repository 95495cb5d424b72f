/*
 * Reads and maintains warehouse rows, and keeps each pair of firm number and warehouse number
 * unique. Lookups are sorted by NR. Ekle and Guncelle both call FirmaVeAmbarNoIleBul before
 * writing, so a duplicate pair raises InvalidOperationException and never reaches Insert or
 * Update. Sil deletes by LOGICALREF with a direct SQL statement.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_CAPIWHOUSERepository : LogoRepositoryBase
    {
        public L_CAPIWHOUSERepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Applies the filter object as given and sorts the matches by warehouse number.
        /// </summary>
        public List<L_CAPIWHOUSE> Bul(AmbarFiltre filtre)
        {
            return Select()
                .From<L_CAPIWHOUSE>()
                .Where(filtre)
                .OrderBy(nameof(L_CAPIWHOUSE.NR))
                .ToList<L_CAPIWHOUSE>();
        }

        /// <summary>
        /// Returns every warehouse of one firm in NR order.
        /// </summary>
        public List<L_CAPIWHOUSE> FirmaNoIleBul(short firmaNo)
        {
            return Select()
                .From<L_CAPIWHOUSE>()
                .Where($"FIRMNR = {firmaNo}")
                .OrderBy(nameof(L_CAPIWHOUSE.NR))
                .ToList<L_CAPIWHOUSE>();
        }

        /// <summary>
        /// Only the firm number is validated. Because Ekle and Guncelle keep FIRMNR and NR unique,
        /// the first matching row is the only candidate.
        /// </summary>
        public L_CAPIWHOUSE FirmaVeAmbarNoIleBul(short firmaNo, short ambarNo)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            return Select()
                .From<L_CAPIWHOUSE>()
                .Where($"FIRMNR = {firmaNo}")
                .Where($"NR = {ambarNo}")
                .FirstOrDefault<L_CAPIWHOUSE>();
        }

        public void Ekle(L_CAPIWHOUSE ambar)
        {
            Check.NotNull(ambar, nameof(ambar));
            // A second warehouse with the same number in the same firm is refused, and the message
            // names the existing row's LOGICALREF.
            var enAz1TaneVar = FirmaVeAmbarNoIleBul(ambar.FIRMNR, ambar.NR);
            if (enAz1TaneVar is not null)
                throw new System.InvalidOperationException($"Firmada aynı numaralı ambar var. Firma No: {ambar.FIRMNR}, Ambar No: {ambar.NR}, Id: {enAz1TaneVar.LOGICALREF}");
            Insert(ambar);
        }

        public int Guncelle(L_CAPIWHOUSE ambar)
        {
            Check.NotNull(ambar, nameof(ambar));
            Check.Reference(ambar.LOGICALREF, nameof(L_CAPIWHOUSE.LOGICALREF));

            var enAz1TaneVar = FirmaVeAmbarNoIleBul(ambar.FIRMNR, ambar.NR);
            // A match is a conflict only when it is a different record. An update that keeps its
            // own number finds itself and passes.
            if (enAz1TaneVar is not null && enAz1TaneVar.LOGICALREF != ambar.LOGICALREF)
                throw new System.InvalidOperationException($"Firmada aynı numaralı başka ambar var. Firma No: {ambar.FIRMNR}, Ambar No: {ambar.NR}, Id: {enAz1TaneVar.LOGICALREF}");

            return Update(ambar);
        }

        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            // Deletes by LOGICALREF directly, without loading the row or checking that it exists.
            Database.ExecuteNonQuery($"DELETE FROM {TableName<L_CAPIWHOUSE>()} WHERE LOGICALREF = {logicalref}", null);
        }
    }
}
