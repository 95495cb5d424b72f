using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_PP_KSLINES repository
    /// </summary>
    public class LG_FFF_PP_KSLINESRepository : PeriodRepositoryBase
    {
        /// <summary>
        /// LG_FFF_PP_KSLINESRepository constructor
        /// </summary>
        public LG_FFF_PP_KSLINESRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext) { }

        /// <summary>
        /// LG_FFF_PP_KSLINES tablosuna yeni veri ekler
        /// </summary>
        public void Ekle(LG_FFF_PP_KSLINES kslines)
        {
            Check.NotNull(kslines, nameof(kslines));

            Insert(kslines);
        }

        /// <summary>
        /// LG_FFF_PP_KSLINES tablosundaki veriyi günceller
        /// </summary>
        public void Guncelle(LG_FFF_PP_KSLINES kslines)
        {
            Check.NotNull(kslines, nameof(kslines));

            // Update needs an existing row, so the key is validated before anything is written.
            Check.Reference(kslines.LOGICALREF, "LOGICALREF");

            Update(kslines);
        }

    }
}
