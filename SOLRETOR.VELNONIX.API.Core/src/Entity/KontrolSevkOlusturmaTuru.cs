namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Which material lines a new shipment list is built from: raw materials, products or both.
    /// </summary>
    public enum KontrolSevkOlusturmaTuru : Int16
    {
        Tumu = 0x00,
        Hammadde = 0x01,
        Mamul = 0x02
    }
}
