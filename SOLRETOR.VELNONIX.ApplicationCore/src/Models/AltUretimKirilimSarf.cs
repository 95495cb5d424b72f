/*
 * Plain data holder: id, code, quantity, two multipliers and a linked Uretim, with nullable
 * warnings off for its references.
 */
#nullable disable


namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class AltUretimKirilimSarf
    {
        public int Id { get; set; }
        public string Kod { get; set; }
        public double Miktar { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public Uretim SonRecetedenUretim { get; set; }
    }
}
