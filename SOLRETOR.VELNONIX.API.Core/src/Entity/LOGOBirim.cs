namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// A unit line of a LOGO unit set (LG_xxx_UNITSETL), under the LOGO column names. CONVFACT1 and
    /// CONVFACT2 are the conversion factors of the unit.
    /// </summary>
    public class LOGOBirim
    {
        public int LOGICALREF { get; set; }
        public string? CODE { get; set; }
        public int UNITSETREF { get; set; }
        public double CONVFACT1 { get; set; }
        public double CONVFACT2 { get; set; }
    }
}
