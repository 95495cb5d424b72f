namespace SOLRETOR.Lisans.Client
{
    /// <summary>
    /// What the licence check sends about this program and device. LisansNo is written back when
    /// the service answers terminalok, so the next check sends the serial it returned.
    /// </summary>
    public class AppOptions
    {
        public string LisansNo { get; set; }

        public string CihazAdi { get; set; }

        public string AlanAdi { get; set; }

        public string Platform { get; set; }

        public string Kullanici { get; set; }

        public string UygulamaNo { get; set; }

        public string Versiyon { get; set; }
    }
}
