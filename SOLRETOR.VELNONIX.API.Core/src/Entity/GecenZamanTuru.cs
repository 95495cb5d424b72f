namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Geçen Zaman tipini ifade ederken kullanılan enum.
    /// 
    /// (Bkz: GecenZaman.Tur)
    /// </summary>
    public enum GecenZamanTuru : Int16
    {
        /// <summary>
        /// Çalışma Geçen Zamanı Temsil Eder.
        /// </summary>
        Calisma = 0x0,

        /// <summary>
        /// Bekleme Geçen Zamanı Temsil Eder.
        /// </summary>
        Bekleme = 0x1,
    }
}
