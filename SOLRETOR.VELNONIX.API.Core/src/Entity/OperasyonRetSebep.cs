/*
 * Maps an OperasyonRetSebep row and turns its comma-separated Operasyonlar text into integer ids.
 * The unmapped Secenekler list starts empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("OPERASYONRETSEBEP")]
    public class OperasyonRetSebep
    {
        [Key]
        [Column("ID")]
        public int Id { get; set; }

        [Column("TUR")]
        public OperasyonRetSebepTur Tur { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("VTEXT")]
        public string? VarsayilanDeger { get; set; }

        [Column("ZORUNLU")]
        public bool Zorunlu { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [Column("OPERASYONLAR")]
        public string? Operasyonlar { get; set; }

        [NotMapped]
        public List<OperasyonRetSebepSecenek> Secenekler { get; set; }

        public OperasyonRetSebep()
        {
            Secenekler = new List<OperasyonRetSebepSecenek>();
        }

        public int[] OperasyonReferanslariniAl()
        {
            // Null, empty or whitespace-only text yields an empty array and is not parsed.
            if (string.IsNullOrWhiteSpace(Operasyonlar))
                return new int[0];

            // Only spaces are stripped before splitting, so "3, 7,12" becomes [3, 7, 12]. Any
            // piece that is not an integer makes int.Parse throw, including the empty piece left
            // by a trailing comma.
            return Operasyonlar
                .Replace(" ", string.Empty)
                .Split(',')
                .Select(x => int.Parse(x)).ToArray();
        }

    }
}
