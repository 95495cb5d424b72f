namespace SOLRETOR.VELNONIX.ApplicationCore
{
    /// <summary>
    /// Sevk kayıt öncesi onay dialog'larının Tag string'leri.
    /// UI (WinForms) ve backend (SevkEtTamamla) aynı kodu kullanır.
    /// </summary>
    public static class SevkOnayKodlari
    {
        /// <summary>
        /// These strings are matched by both the WinForms dialogs and SevkEtTamamla, so renaming
        /// one side alone breaks the match.
        /// </summary>
        public const string MiktarTamamlandi = "MiktarTamamlandi";
        public const string MiktarAsildi = "MiktarAsildi";
        public const string MiktarAsilacak = "MiktarAsilacak";
        public const string RevizeIsEmriBeklemeyeAlinsin = "RevizeIsEmriBeklemeyeAlinsin";
    }
}
