namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Order header of LG_xxx_yy_ORFICHE, under the LOGO column names. TIME_ is LOGO's packed time
    /// of day.
    /// </summary>
    public class LOGOSiparis
    {
        public int LOGICALREF { get; set; }
        public short TRCODE { get; set; }
        public string? FICHENO { get; set; }
        public DateTime DATE_ { get; set; }
        public int TIME_ { get; set; }
        public string? SPECODE { get; set; }
        public string? DOCODE { get; set; }
        public int CLIENTREF { get; set; }
        public string? DOCTRACKINGNR { get; set; }
        public string? CUSTORDNO { get; set; }
        public string? GENEXP1 { get; set; }
        public string? GENEXP2 { get; set; }
        public string? GENEXP3 { get; set; }
        public string? GENEXP4 { get; set; }
        public string? GENEXP5 { get; set; }
        public string? GENEXP6 { get; set; }
    }

    /// <summary>
    /// Order line of LG_xxx_yy_ORFLINE. ORDFICHEREF is the LOGICALREF of its header.
    /// </summary>
    public class LogoSiparisSatiriViewModel
    {
        public int LOGICALREF { get; set; }
        public int STOCKREF { get; set; }
        public int ORDFICHEREF { get; set; }
        public short LINETYPE { get; set; }
        public double AMOUNT { get; set; }
        public string? LINEEXP { get; set; }
        public DateTime? DUEDATE { get; set; }
        public int UOMREF { get; set; }
    }
}
