/*
 * Request to add or edit a component barcode of at most 101 characters, with a default flag.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class MalzemeBilesenBarkodEkleDuzenleIstek
    {
        public int MalzemeBilesenId { get; set; }
        [Required, MaxLength(101)] public required string Barkod { get; set; }

        public bool Varsayilan { get; set; }
    }
}
