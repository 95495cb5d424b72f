using System;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// Reads option list texts from the shared option table, which is not firm-scoped.
    /// </summary>
    public class LG_CATEGLISTSRepository : LogoRepositoryBase
    {
        public LG_CATEGLISTSRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        /// <summary>
        /// Seçenek nesnesini bulur, bulunamadığı takdirde null döner. LOGO öntanımlı listeleri bulmak için kullanılır.
        /// </summary>
        /// <param name="modulNo"><see cref="C_MODULE_NO"/> enum tipinden değer kullanılabilir.</param>
        /// <param name="alanNo">İlgili modülün öznitelik alan numarası..</param>
        /// <param name="tag">Seçenek değeri.</param>
        /// <returns>Aşağıdaki örneğe göre fiyatlandırma kuralı için seçenek metni. 
        /// <c>grid.Columns["PRICERULECODE"].ComboBox.Fill((short)C_MODULE_NO.SatisFaturasi, 15, y => sqlProvider.SecenekMetniBul((short)C_MODULE_NO.SatisFaturasi, 15, y));</c></returns>
        public string SecenekMetniBul(short modulNo, short alanNo, int tag)
        {
            Check.Range(modulNo, nameof(modulNo), 0, 32767);
            // Field numbers are restricted to 51 to 100.
            Check.Range(alanNo, nameof(alanNo), 51, 100);

            // CATEGID is compared by its last two digits, so a field number of 100 matches
            // categories ending in 00; with several matches the lowest LINENO_ wins.
            var sonuc = Select("CATDESC")
            .From<LG_CATEGLISTS>()
            .Where($"RECORDID = {modulNo} AND CATEGID % 100 = {alanNo % 100} AND TAG = {tag}")
            .OrderBy("LINENO_")
            .Limit(1)
            .ExecuteScalar();

            // A missing row and a database NULL both give null.
            if (sonuc == null || sonuc == DBNull.Value)
                return null;

            return sonuc.ToString();
        }
    }
}
