namespace SOLRETOR.VELNONIX.API.Business;

/// <summary>
/// LOGO içerisindeki veritabanı nesneleri için bu sınıf miras alınacak
/// </summary>
public class DatabaseBaseLOGO : DatabaseBase
{
    public DatabaseBaseLOGO() : base(LOGO_CS)
    {
    }

    /// <summary>
    /// L_CAPIFIRM tablosundaki firma tablolarının isimleri üç haneli olmak zorunda olduğu için ve 0 lar silindiği için bu metot kullanıldı
    /// </summary>
    /// <param name="firmaNumarasi">Oluşturulacak firma numarası</param>
    protected string UcHaneliFirmaNumarasiOlustur(int firmaNumarasi)
    {
        // Example: 5 gives "005". Three digits or more are returned unchanged.
        return firmaNumarasi.ToString().PadLeft(3, '0');
    }

    /// <summary>
    /// L_CAPIFIRM tablosundaki dönem tablolarının isimleri iki haneli olmak zorunda olduğu için ve 0 lar silindiği için bu metot kullanıldı
    /// </summary>
    /// <param name="donemNumarasi">Oluşturulacak dönem numarası</param>
    protected string IkiHaneliDonemNumarasiOlustur(int donemNumarasi)
    {
        // Example: 1 gives "01". Values of 10 and above are returned unchanged.
        return donemNumarasi.ToString().PadLeft(2, '0');
    }
}
