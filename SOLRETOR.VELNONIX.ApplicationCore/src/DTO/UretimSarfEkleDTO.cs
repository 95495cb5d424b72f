namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Web API'ye gelen ve ERP sarf satırı tanımına göre oluşturulacak yeni satırlar tanımlanmıştır.
    /// </summary>
    public class UretimSarfEkleDTO
    {
        /// <summary>
        /// Minimum input to add a consumption line; the remaining fields come from the ERP item
        /// definition.
        /// </summary>
        public int SarfERPId { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
    }
}
