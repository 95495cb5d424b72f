/*
 * Request to add or edit a component of a main material, with dimensions, quantity, direction,
 * shape, property, unit, active flag and optional barcode; MaxLength caps each text.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class MalzemeBilesenEkleDuzenleIstek
    {
        public int AnaMalzemeId { get; set; }
        /// <summary>
        /// The component material can be given by Id or as a free code and description, and all
        /// three are optional.
        /// </summary>
        public int? BilesenMalzemeId { get; set; }
        [MaxLength(50)] public string? BilesenMalzemeKodu { get; set; }
        [MaxLength(200)] public string? BilesenMalzemeAciklamasi { get; set; }
        public double En { get; set; }
        public double Boy { get; set; }
        public double Derinlik { get; set; }
        public double Kalinlik { get; set; }
        /// <summary>
        /// Stays one when the incoming data carries no quantity.
        /// </summary>
        public double BilesenMiktari { get; set; } = 1d;
        [MaxLength(30)] public string Yon { get; set; }
        [MaxLength(50)] public string Sekil { get; set; }
        [MaxLength(250)] public string Ozellik { get; set; }
        [MaxLength(20)] public string Birim { get; set; }
        public bool Aktif { get; set; }
        [MaxLength(101)] public string? Barkod { get; set; }

        public MalzemeBilesenEkleDuzenleIstek()
        {
            Yon = string.Empty;
            Sekil = string.Empty;
            Ozellik = string.Empty;
            Birim = string.Empty;
        }
    }
}
