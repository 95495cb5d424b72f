namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Parçalı üretilmiş siparişlerin hangi kırılımda sevk edileceğini belirtir.
    /// </summary>
    public enum ParcaliUretimSevkTuru : Int16
    {
        /// <summary>
        /// Operasyonlar arası sevk
        /// </summary>
        Operasyon = 0x01,

        /// <summary>
        /// Üretimden sevk
        /// </summary>
        Uretim = 0x02
    }
}
