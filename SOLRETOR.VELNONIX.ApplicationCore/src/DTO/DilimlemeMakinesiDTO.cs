/*
 * Holds a machine's id, code, description and an optional HatHizi, and builds a display text from
 * them.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class DilimlemeMakinesiDTO
        {
        public int MakineId { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public double? HatHizi { get; set; }
        public string HatHiziEksikNedeni { get; set; }

        public string Metin
            {
            get
                {
                // Without HatHizi the text ends in a fixed note. With it, the value is shown with
                // at most two decimals, so 30 gives "30" and 30.456 gives "30.46", using the
                // current culture's decimal separator.
                if (!this.HatHizi.HasValue)
                    {
                    return this.Kod + " - " + this.Aciklama + " (hat hızı tanımlı değil)";
                    }

                return string.Format(
                    "{0} - {1} ({2:0.##} m/dk)",
                    this.Kod,
                    this.Aciklama,
                    this.HatHizi.Value);
                }
            }

        public DilimlemeMakinesiDTO()
            {
            Kod = string.Empty;
            Aciklama = string.Empty;
            HatHiziEksikNedeni = string.Empty;
            }
        }
    }
