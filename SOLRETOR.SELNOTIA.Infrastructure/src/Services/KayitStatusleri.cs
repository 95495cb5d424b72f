namespace SOLRETOR.SELNOTIA.Infrastructure.Services
{
    /// <summary>
    /// Values of KayitBilgisi.KayitStatusu. A new record starts at 1, the value
    /// KayitBilgisi.KayitBilgisiGuncelle gives it on creation; each update adds one.
    /// </summary>
    public static class KayitStatusleri
    {
        public const int AktifKayit = 1;
    }
}
