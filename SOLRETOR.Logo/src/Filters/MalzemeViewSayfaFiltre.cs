namespace SOLRETOR.Logo.Filters
{
    /// <summary>
    /// Malzeme View sorgusu sayfalama bilgileri için filtre nesnesi
    /// </summary>
    public class MalzemeViewSayfaFiltre : MalzemeSayfaFiltre
    {
        /// <summary>
        /// Ambar No
        /// </summary>
        public short? AmbarNo { get; set; }
    }
}
