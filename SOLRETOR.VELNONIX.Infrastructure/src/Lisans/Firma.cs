/*
 * Company record that LisansServisi.FirmaXmlAsync fills with strings taken from the service's XML
 * reply.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.Lisans
{
    public class Firma
    {
        /// <summary>
        /// FirmaXmlAsync never sets Id, so objects it creates keep 0 here.
        /// </summary>
        public int Id { get; set; }

        public string Unvan { get; set; }

        public string Yetkili { get; set; }

        public string VergiNo { get; set; }

        public string VergiDairesi { get; set; }

        public string Telefon { get; set; }

        public string GSM { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string Web { get; set; }

        public string Il { get; set; }

        public string Ilce { get; set; }

        public string Adres { get; set; }
    }
}
