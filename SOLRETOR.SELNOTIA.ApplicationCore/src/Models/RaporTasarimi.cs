/*
 * Stores a report design of a given RaporTasarimiTuru, with a name, a printer string, raw design
 * bytes and an optional default YaziciTerminal link.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class RaporTasarimi
    {
        public int Id { get; set; }
        public RaporTasarimiTuru Tur { get; set; }

        [Required]
        [MaxLength(100)]
        public string Ad { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(200)]
        public string Yazici { get; set; }
        /// <summary>
        /// Data starts null and carries no annotation, so a design can be saved without content.
        /// </summary>
        public byte[] Data { get; set; }

        /// <summary>
        /// The nullable key makes the default printer terminal optional; VarsayilanYaziciTerminal
        /// is its navigation.
        /// </summary>
        public int? VarsayilanYaziciTerminalId { get; set; }

        public YaziciTerminal VarsayilanYaziciTerminal { get; set; }

        public RaporTasarimi()
        {
            Ad = string.Empty;
            Yazici = string.Empty;
            Data = null;
        }
    }
}
