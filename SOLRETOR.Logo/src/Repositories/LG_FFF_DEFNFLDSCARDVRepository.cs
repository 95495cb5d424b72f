using SOLRETOR.Logo.Models;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_DEFNFLDSCARD tanımlı alanlar view kayıt repository sınıfı
    /// </summary>
    public class LG_FFF_DEFNFLDSCARDVRepository : FirmRepositoryBase
    {
        public LG_FFF_DEFNFLDSCARDVRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        /// <summary>
        /// Kart referansına göre LG_{d}_DEFNFLDSCARD kaydını bulur.
        /// </summary>
        /// <param name="modulNo">01: Cari Hesaplar, 02: Stoklar</param>
        /// <param name="kartRef">Cari Hesaplar -> EMCONTACT23.LOGICALREF, Stoklar -> ITEMS.LOGICALREF</param>
        public LG_FFF_DEFNFLDSCARDV KartRefIleBul(short modulNo, int kartRef)
        {
            Check.Range(modulNo, "modulNo", 0, 32767);
            Check.Reference(kartRef, "kartRef");

            // Only the top-level row (LEVEL_ = 0) is read, matched either by PARENTREF or
            // OWNERREF, so a card linked in either column is found; with several matches the first
            // row returned wins.
            return Select()
                .From<LG_FFF_DEFNFLDSCARDV>()
                .Where($"MODULENR = {modulNo} AND LEVEL_ = 0 AND (PARENTREF = {kartRef} OR OWNERREF = {kartRef})")
                .FirstOrDefault<LG_FFF_DEFNFLDSCARDV>();
        }

        /// <summary>
        /// Kart için tanımlanmış stok alanına ait metni bulur.
        /// </summary>
        /// <param name="modulNo">01: Cari Hesaplar, 02: Stoklar</param>
        /// <param name="kartRef">Cari Hesaplar -> EMCONTACT23.LOGICALREF, Stoklar -> ITEMS.LOGICALREF</param>
        /// <param name="alanNo">1 ile 50 arasında bir değer</param>
        public string TanimliAlanMetniBul(short modulNo, int kartRef, short alanNo)
        {
            Check.Range(modulNo, "modulNo", 0, 32767);
            Check.Reference(kartRef, "kartRef");
            // Text fields are numbered 1 to 50 and map one-to-one to TEXTFLDS columns, so alanNo 7
            // reads TEXTFLDS7.
            Check.Range(alanNo, "alanNo", 1, 50);

            object alan = Select($"TEXTFLDS{alanNo}")
                .From<LG_FFF_DEFNFLDSCARDV>()
                .Where($"MODULENR = {modulNo} AND LEVEL_ = 0 AND (PARENTREF = {kartRef} OR OWNERREF = {kartRef})")
                .Limit(1)
                .ExecuteScalar();

            // A missing row gives null and a NULL column gives DBNull; both are reported as null
            // so callers see one "no value" case.
            if (alan != null && !(alan is System.DBNull))
                return alan.ToString();

            return null;
        }

        /// <summary>
        /// Kart için tanımlanmış listedeki alana ait metni bulur.
        /// </summary>
        /// <param name="modulNo">01: Cari Hesaplar, 02: Stoklar</param>
        /// <param name="kartRef">Cari Hesaplar -> EMCONTACT23.LOGICALREF, Stoklar -> ITEMS.LOGICALREF</param>
        /// <param name="alanNo">51 ile 100 arasında bir değer</param>
        public string TanimliAlanListeMetniBul(short modulNo, int kartRef, short alanNo)
        {
            // A null value means no row or an empty field, and no option lookup is made for it.
            int? deger = TanimliAlanListeDegeriBul(modulNo, kartRef, alanNo);
            if (deger == null)
                return null;

            // The stored number is an option value; the option text is looked up by module, field
            // number and that value.
            return LogoContext.CATEGLISTS.SecenekMetniBul(modulNo, alanNo, deger.Value);
        }

        /// <summary>
        /// Kart için tanımlanmış listedeki alanın değerini bulur.
        /// </summary>
        /// <param name="modulNo">01: Cari Hesaplar, 02: Stoklar</param>
        /// <param name="kartRef">Cari Hesaplar -> EMCONTACT23.LOGICALREF, Stoklar -> ITEMS.LOGICALREF</param>
        /// <param name="alanNo">51 ile 100 arasında bir değer</param>
        public int? TanimliAlanListeDegeriBul(short modulNo, int kartRef, short alanNo)
        {
            Check.Range(modulNo, "modulNo", 0, 32767);
            Check.Reference(kartRef, "kartRef");
            // List fields are numbered 51 to 100 but stored in NUMFLDS1 to NUMFLDS50, so alanNo 53
            // reads NUMFLDS3.
            Check.Range(alanNo, "alanNo", 51, 100);

            object alan = Select($"NUMFLDS{alanNo - 50}")
                .From<LG_FFF_DEFNFLDSCARDV>()
                .Where($"MODULENR = {modulNo} AND LEVEL_ = 0 AND (PARENTREF = {kartRef} OR OWNERREF = {kartRef})")
                .Limit(1)
                .ExecuteScalar();

            // Convert.ToInt32 accepts whatever numeric type the column holds; DBNull is filtered
            // first because it would throw here.
            if (alan != null && !(alan is System.DBNull))
                return System.Convert.ToInt32(alan);

            return null;
        }

        /// <summary>
        /// Kayıt için kullanılmış modülleri bulur.
        /// </summary>
        /// <param name="kartRef">Cari Hesaplar -> EMCONTACT23.LOGICALREF, Stoklar -> ITEMS.LOGICALREF</param>
        public System.Collections.Generic.List<short> KayitModulleriniBul(int kartRef)
        {
            Check.Reference(kartRef, "kartRef");

            // A card may have rows under several modules; the result holds each module number
            // once, in ascending order, and is empty when nothing matches.
            return Select("MODULENR")
                .From<LG_FFF_DEFNFLDSCARDV>()
                .Where($"LEVEL_ = 0 AND (PARENTREF = {kartRef} OR OWNERREF = {kartRef})")
                .ToDataTable()
                .Rows
                .Cast<System.Data.DataRow>()
                .Select(x => System.Convert.ToInt16(x["MODULENR"]))
                .Distinct()
                .OrderBy(x => x)
                .ToList();
        }
    }
}
