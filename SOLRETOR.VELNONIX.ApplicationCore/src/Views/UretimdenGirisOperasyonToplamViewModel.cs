/*
 * Total row combining product id, code, three description lines and unit, a quantity, an URTROYId,
 * route, operation and station ids, numbers and names, and four Gerceklesen quantities. The
 * constructor empties all eight strings; nothing here computes any of the totals.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimdenGirisOperasyonToplamViewModel
    {
        public UretimdenGirisOperasyonToplamViewModel()
        {
            MamulKod = string.Empty;
            MamulAciklama = string.Empty;
            MamulAciklama2 = string.Empty;
            MamulAciklama3 = string.Empty;
            Birim = string.Empty;
            Rota = string.Empty;
            Operasyon = string.Empty;
            Istasyon = string.Empty;
        }
        public int MamulId { get; set; }
        public string MamulKod { get; set; }
        public string MamulAciklama { get; set; }
        public string MamulAciklama2 { get; set; }
        public string MamulAciklama3 { get; set; }
        public string Birim { get; set; }
        public double Miktar { get; set; }
        public int URTROYId { get; set; }
        public int RotaId { get; set; }
        public int RotaNo { get; set; }
        public string Rota { get; set; }
        public int OperasyonSira { get; set; }
        public int OperasyonId { get; set; }
        public int OperasyonNo { get; set; }
        public string Operasyon { get; set; }
        public int IstasyonId { get; set; }
        public int IstasyonNo { get; set; }
        public string Istasyon { get; set; }
        /// <summary>
        /// GerceklesenOperasyonMiktar, GerceklesenUretimMiktar, GerceklesenToplamRevizeMiktar and
        /// GerceklesenMiktar are stored independently, so any sum or difference among them has to
        /// be kept by the code that fills this row.
        /// </summary>
        public double GerceklesenOperasyonMiktar { get; set; }
        public double GerceklesenUretimMiktar { get; set; }
        public double GerceklesenToplamRevizeMiktar { get; set; }
        public double GerceklesenMiktar { get; set; }
    }
}
