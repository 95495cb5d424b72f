/*
 * Describes a defined field by module, level and number, with a description. It has a level label
 * and an equality check on the three keys.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class TanimliAlanDTO
    {
        public short ModulNo { get; set; }
        public short Seviye { get; set; }
        public short No { get; set; }
        public string Aciklama { get; set; }

        public TanimliAlanDTO()
        {
            Aciklama = string.Empty;
        }

        /// <summary>
        /// Only a level of 1 gives "Satır". Any other value, including 0, gives "Başlık".
        /// </summary>
        public string SeviyeAdi { get { if (Seviye != 1) return "Başlık"; return "Satır"; } }

        /// <summary>
        /// True only when all three keys match. The description is not compared.
        /// </summary>
        public bool AyniAlanMi(short modulNo, short seviye, short no)
        {
            return ModulNo == modulNo && Seviye == seviye && No == no;
        }

        /// <summary>
        /// Returns the description, so string formatting shows Aciklama.
        /// </summary>
        public override string ToString()
        {
            return this.Aciklama;
        }
    }
}
