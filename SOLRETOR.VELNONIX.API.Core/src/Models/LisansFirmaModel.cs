/*
 * Company record with an integer Id and twelve nullable string fields, from Unvan to Adres;
 * nothing is required, so any of them may be null.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models
{
    public class LisansFirmaModel
    {
        public int Id { get;set; }
        public string? Unvan { get;set; }
        public string? Yetkili { get;set; }
        public string? VergiNo { get;set; }
        public string? VergiDairesi { get;set; }
        public string? Telefon { get;set; }
        public string? GSM { get;set; }
        public string? Fax { get;set; }
        public string? Email { get;set; }
        public string? Web { get;set; }
        public string? Il { get;set; }
        public string? Ilce { get;set; }
        public string? Adres { get;set; }
    }
}
