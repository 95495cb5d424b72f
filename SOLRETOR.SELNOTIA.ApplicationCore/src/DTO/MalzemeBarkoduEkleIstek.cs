/*
 * Request to add a barcode of at most 101 characters for a unit.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalzemeBarkoduEkleIstek
{
    [Required]
    [MaxLength(101)]
    public required string Barkod { get; set; }

    public int BirimId { get; set; }
}
