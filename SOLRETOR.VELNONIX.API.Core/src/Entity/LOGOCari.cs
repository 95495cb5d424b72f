namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Customer card read from the company's LG_xxx_CLCARD table. The table name depends on the
    /// company number, so it has no Table attribute and is read through explicit queries.
    /// </summary>
    public class LOGOCari
    {
        public int Id { get; set; }
        public string? Kod { get; set; }
        public string? Aciklama { get; set; }
        public string? Aciklama2 { get; set; }
        public string? OzelKod { get; set; }
        public string? OzelKod2 { get; set; }
        public string? OzelKod3 { get; set; }
        public string? OzelKod4 { get; set; }
        public string? OzelKod5 { get; set; }
    }
}
