namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Filter for production statuses. Each flag stands for one URETIM.DRM value: Olusturulmus 0,
    /// Acilmis 1, Kapatilmis 2, Iptal 3.
    /// </summary>
    [Flags]
    public enum UretimDurumFlag : short
    {
        Olusturulmus = 0x01,
        Acilmis = 0x02,
        Kapatilmis = 0x04,
        Iptal = 0x08
    }
}
