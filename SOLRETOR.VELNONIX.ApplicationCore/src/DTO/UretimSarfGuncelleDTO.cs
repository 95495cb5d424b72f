namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Sarf satırı güncellendiğinde API'ye gelecek veriler burada tanımlanmıştır.
    /// </summary>
    public class UretimSarfGuncelleDTO
    {
        //güncellenecek sarf satırı
        public int UretimSarfId { get; set; }

        //geri kalan alanlar optional olabilir. Kullanıcı bilerek boş göndermiş olabilir.
        public double? Miktar { get; set; }
    }
}
