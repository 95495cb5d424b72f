namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// Customisation settings. AyarService fills it from the OzellestirmeAyari rows by property name
    /// (Ad) and writes it back the same way; rows whose name matches no property are ignored.
    /// </summary>
    public class OzellestirmeAyarlari
    {
    }
}
