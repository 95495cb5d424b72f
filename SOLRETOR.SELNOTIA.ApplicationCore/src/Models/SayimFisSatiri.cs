/*
 * Carries one line of a SayimFisi: material, unit, variant and Ambar details, a counted quantity,
 * and lists of Izlemeler and Kontroller. The DataAnnotations attributes set the string limits that
 * validation applies. The constructor sets every string to string.Empty and creates both lists, so
 * a new line can be filled and appended to without null checks. Fis stays null until it is set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisSatiri : KayitBilgisi
    {
        public int Id { get; set; }
        public int FisId { get; set; }
        /// <summary>
        /// SiraNo is a short, so it cannot go above 32767.
        /// </summary>
        public short SiraNo { get; set; }
        public int MalzemeId { get; set; }
        /// <summary>
        /// AllowEmptyStrings = true lets Required accept the constructor's string.Empty and reject
        /// only null. MaxLength(25) rejects a 26-character code.
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string MalzemeKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(51)] public string MalzemeAciklamasi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(201)] public string MalzemeAciklamasi3 { get; set; }
        public int BirimSetiId { get; set; }
        public int BirimId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(11)] public string Birim { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public MalzemeIzlemeTuru Izleme { get; set; }
        public bool StokYeriTakibi { get; set; }
        public bool Varyantli { get; set; }
        public int? VaryantId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(25)] public string VaryantKodu { get; set; }
        /// <summary>
        /// SayimMiktari is a double, so summed counts can drift: 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3.
        /// </summary>
        public double SayimMiktari { get; set; }
        public short AmbarNo { get; set; }
        /// <summary>
        /// Unlike its neighbours, this plain Required also rejects empty strings. The constructor's
        /// string.Empty therefore fails validation until a real AmbarAdi is assigned.
        /// </summary>
        [Required, MaxLength(51)] public string AmbarAdi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(24)] public string IzlemeNumarasi { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(16)] public string HareketOzelKodu { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(40)] public string HareketOzelKodu2 { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(251)] public string SatirAciklamasi { get; set; }
        /// <summary>
        /// Guid is a plain string of up to 100 characters with plain Required, so the empty
        /// starting value fails validation. Nothing here generates it.
        /// </summary>
        [Required, MaxLength(100)] public string Guid { get; set; }

        public SayimFisi Fis { get; set; }
        public List<SayimFisSatiriIzleme> Izlemeler { get; set; }
        public List<SayimFisSatiriKontrol> Kontroller { get; set; }

        public SayimFisSatiri()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            MalzemeAciklamasi2 = string.Empty;
            MalzemeAciklamasi3 = string.Empty;
            Birim = string.Empty;
            VaryantKodu = string.Empty;
            AmbarAdi = string.Empty;
            SatirAciklamasi = string.Empty;
            IzlemeNumarasi = string.Empty;
            HareketOzelKodu = string.Empty;
            HareketOzelKodu2 = string.Empty;
            Guid = string.Empty;
            Fis = null!;
            // Both lists start empty, so children can be added at once, and an unloaded line looks
            // the same as one with no children.
            Izlemeler = new List<SayimFisSatiriIzleme>();
            Kontroller = new List<SayimFisSatiriKontrol>();
        }
    }
}
