namespace SOLRETOR.VELNONIX.ApplicationCore
{
    /// <summary>
    /// Stored as a number in the database, so member order must not change.
    /// </summary>
    public enum ReportType
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        XtraReport,      // Eskiden doğrudan .repx dosyası göster
        Form             // Raporu önizleme/ekran üzerinde raporlar veya Tasarım modunda ReportDesigner formunu aç
    }
}
