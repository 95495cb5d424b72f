/*
 * Names a source and a target by the same four values: module, module type, module record id and
 * record id. It adds the acting user id and has no logic.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzellikSetiVeDegerleriKopyalaDTO
    {
        public OzellikModul KaynakModul { get; set; }

        public OzellikTurModul KaynakTur { get; set; }

        public int KaynakModulKayitId { get; set; }

        public int KaynakKayitId { get; set; }

        public OzellikModul HedefModul { get; set; }

        public OzellikTurModul HedefTur { get; set; }

        public int HedefModulKayitId { get; set; }

        public int HedefKayitId { get; set; }

        public int KullaniciId { get; set; }
    }
}
