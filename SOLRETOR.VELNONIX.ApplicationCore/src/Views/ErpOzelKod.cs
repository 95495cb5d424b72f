/*
 * Simple id, code and description triple. Its strings start empty.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ErpOzelKod
    {
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }

        public ErpOzelKod()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
