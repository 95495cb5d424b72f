/*
 * Plain data shapes with nullable warnings off: a key paired with a selected recipe id, and a
 * consumption row carrying a quantity, two multipliers and an Uretim reference.
 */
#nullable disable


namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public class AltUretimKirilimReceteSecim
    {
        public string Key { get; set; }
        public int SecilenReceteId { get; set; }
    }
    public class AltUretimKirilimSarf
    {
        public int Id { get; set; }
        public string Kod { get; set; }
        public double Miktar { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        /// <summary>
        /// Nothing in this class fills this reference, so it stays null until a caller assigns it.
        /// </summary>
        public Uretim SonRecetedenUretim { get; set; }
    }
}
