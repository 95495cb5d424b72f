namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Kontrol sevk türü enum.
    /// </summary>
    public enum KontrolSevkMalzemeTuru : Int16
    {
        /// <summary>
        /// The default 0 is Hammadde, so an unset value reads as Hammadde.
        /// </summary>
        Hammadde = 0x00,
        Mamul = 0x01
    }
}
