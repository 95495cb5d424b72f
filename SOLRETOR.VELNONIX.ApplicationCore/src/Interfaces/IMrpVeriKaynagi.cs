namespace SOLRETOR.VELNONIX.ApplicationCore.Interfaces
{
    using SOLRETOR.VELNONIX.ApplicationCore.DTO;
    using System.Collections.Generic;

    /// <summary>
    /// Data source for material planning: recipes of a material and available stock per warehouse.
    /// </summary>
    public interface IMrpVeriKaynagi
    {
        /// <summary>
        /// Returns all recipes of the given material.
        /// </summary>
        List<MrpRecetesi> MalzemeninReceteleri(int malzemeId);
        MrpRecetesi ReceteBul(int receteId);

        /// <summary>
        /// Kullanılabilir Miktar = Mevcut Miktar + Talep Edilen Miktar + Sipariş Edilen Miktar + Sevk Edilen Miktar - Ayrılan Miktar - Askeri Miktar
        /// </summary>
        double KullanilabilirStok(int malzemeId, short ambarNo);
    }
}
