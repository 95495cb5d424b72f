/*
 * Describes one node of a recipe tree with main, parent and own recipe ids, a product and a
 * consumed item with quantities and unit costs, and a Level. Properties marked NotMapped are
 * excluded from Entity Framework mapping, so only the rest take part in reading and saving through
 * it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class UrunAgaciDTO
    {
        public int AnaReceteId { get; set; }
        public int UstReceteId { get; set; }
        public int ReceteId { get; set; }
        public string ReceteKodu { get; set; }
        public int MamulId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklama { get; set; }
        public double MamulMiktar { get; set; }
        public double MamulBirimMaliyet { get; set; }        
        public int SarfId { get; set; }
        public string SarfKodu { get; set; }
        public string SarfAciklama { get; set; }
        public double SarfMiktar { get; set; }
        public double SarfBirimMaliyet { get; set; }
        public int Level { get; set; }
        public int Id { get; set; }
        public bool RecetesiVar { get; set; }
        [NotMapped]
        public bool AlternatifVar { get; set; }
        /// <summary>
        /// ParentId is NotMapped and separate from the mapped UstReceteId, and nothing here keeps
        /// the two in step.
        /// </summary>
        [NotMapped]
        public int ParentId { get; set; }
        [NotMapped]
        public bool Secim { get; set; }
        /// <summary>
        /// Maliyet hesaplandığında sarf maliyetlerinden toplanmış sarf maliyetini temsil eder. Seçili alt ağaç üzerinden maliyet hesaplanıp, sarf maliyeti ile birim toplanmasından meydana gelmiştir.
        /// </summary>
        [NotMapped]
        public double HesaplananBirimMaliyet { get; set; }
        [NotMapped]
        public int SeciliReceteId { get; set; }
        [NotMapped]
        public string SeciliReceteKodu { get; set; }
        /// <summary>
        /// Seçilmiş olan ağaç için hesaplanmış maliyeti ifade eder.
        /// </summary>
        [NotMapped]
        public double SeciliReceteMamulBirimMaliyeti { get; set; }
        [NotMapped]
        public bool AktifIslem { get; set; }
        /// <summary>
        /// Sets the six strings to empty, including the NotMapped SeciliReceteKodu, while
        /// SeciliReceteId and the computed cost fields start at 0.
        /// </summary>
        public UrunAgaciDTO()
        {            
            ReceteKodu = string.Empty;
            MamulKodu = string.Empty;
            MamulAciklama = string.Empty;
            SarfKodu = string.Empty;
            SarfAciklama = string.Empty;
            SeciliReceteKodu = string.Empty;
        }
    }
}
