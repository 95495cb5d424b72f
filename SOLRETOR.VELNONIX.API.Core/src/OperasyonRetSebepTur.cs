namespace SOLRETOR.VELNONIX.API.Core
{
    /// <summary>
    /// Operasyon reddi gerekçesi tipini temsil eder.
    /// </summary>
    public enum OperasyonRetSebepTur : Int16
    {
        /// <summary>
        /// Implicit values 0 to 5 match GerekceTur member for member. Reordering these members
        /// breaks that match.
        /// </summary>
        Yazi = 0,
        TamSayi,
        VirgulluSayi,
        EvetHayir,
        Tarih,
        Secenek

    }
}
