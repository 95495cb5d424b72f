/*
 * Holds a Kategori, a Mesaj, a severity of type GerceklesmeTutarsizlikSeviyesi and an
 * OtomatikDuzeltilebilir flag.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class GerceklesmeTutarsizligi
        {
        public string Kategori { get; set; }
        public string Mesaj { get; set; }
        public GerceklesmeTutarsizlikSeviyesi Seviye { get; set; }
        public bool OtomatikDuzeltilebilir { get; set; }

        public GerceklesmeTutarsizligi()
            {
            Kategori = string.Empty;
            Mesaj = string.Empty;
            }

        /// <summary>
        /// Assigns the arguments exactly as given, so unlike the parameterless constructor it does
        /// not replace null strings with empty ones.
        /// </summary>
        public GerceklesmeTutarsizligi(string kategori, string mesaj, GerceklesmeTutarsizlikSeviyesi seviye, bool otomatikDuzeltilebilir)
            {
            this.Kategori = kategori;
            this.Mesaj = mesaj;
            this.Seviye = seviye;
            this.OtomatikDuzeltilebilir = otomatikDuzeltilebilir;
            }
        }
    }
