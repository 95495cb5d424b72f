namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// A step of a sequential route that waits for its preceding step. Most property names are the
    /// column names the query selects without an alias (URETIM, URETIMMAMUL and URTROY columns).
    /// </summary>
    public class IstasyonSiradaBekleyenIsEmri
    {
        public string? SiraDurum { get; set; }
        public OperasyonDurumu OncekiOperasyonDurumu { get; set; }
        public string? OncekiOperasyon { get; set; }
        public string? OncekiIstasyon { get; set; }

        public int ID { get; set; }
        public string? UNO { get; set; }
        public string? UACK { get; set; }
        public string? BNO { get; set; }
        public string? SIPARISNO { get; set; }
        public string? DIZNO { get; set; }
        public string? PRJ { get; set; }
        public DateTime BTARIH { get; set; }
        public DateTime ETARIH { get; set; }

        public int MREF { get; set; }
        public string? MKOD { get; set; }
        public string? MACK { get; set; }
        public string? MBIRIM { get; set; }
        public double MIKTAR { get; set; }
        public string? AMBAR { get; set; }

        public int URTROYID { get; set; }
        public int OPRSID { get; set; }
        public string? OPRS { get; set; }
        public OperasyonIslemTuru ISLEM { get; set; }
        public int OPRSSIRA { get; set; }
        public int IstasyonId { get; set; }
    }
}
