/*
 * Describes one machine tied to an IsEmriId: its MakineId, code and description, plus three double
 * figures, DevirHizi, UretimCarpani and Kapasite. IstasyonIsEmriViewModel keeps a list of these in
 * Makineler.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IstasyonIsEmriMakineViewModel
    {
        public int Id { get; set; }
        public int IsEmriId { get; set; }
        public int MakineId { get; set; }
        public string MakineKod { get; set; }
        public string MakineAciklama { get; set; }
        public double DevirHizi { get; set; }
        public double UretimCarpani { get; set; }
        public double Kapasite { get; set; }

        public IstasyonIsEmriMakineViewModel()
        {
            MakineKod = string.Empty;
            MakineAciklama = string.Empty;
        }
    }
}
