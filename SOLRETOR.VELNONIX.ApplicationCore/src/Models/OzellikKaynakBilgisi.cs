using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public static class OzellikKaynakBilgisi
    {
        /// <summary>
        /// Sales orders are document (Fis) sources, while material, customer, operator and department
        /// are card (Kart) sources. Any other value, including Yok, maps to Yok.
        /// </summary>
        public static OzellikKaynakTuru KaynakTuru(OzellikKaynak kaynak) => kaynak switch
        {
            OzellikKaynak.SatisSiparisi  => OzellikKaynakTuru.Fis,
            OzellikKaynak.MalzemeKarti   => OzellikKaynakTuru.Kart,
            OzellikKaynak.CariKarti      => OzellikKaynakTuru.Kart,
            OzellikKaynak.Operator       => OzellikKaynakTuru.Kart,
            OzellikKaynak.Bolum          => OzellikKaynakTuru.Kart,
            _                            => OzellikKaynakTuru.Yok
        };

        /// <summary>
        /// Lists sources of the given type in ascending enum value order and never includes Yok.
        /// Passing Yok returns every source.
        /// </summary>
        public static List<OzellikKaynak> Kaynaklar(OzellikKaynakTuru kaynakTuru)
        {
            var list = new List<OzellikKaynak>();
            foreach (OzellikKaynak k in Enum.GetValues(typeof(OzellikKaynak)))
                if (k != OzellikKaynak.Yok && (kaynakTuru == OzellikKaynakTuru.Yok || KaynakTuru(k) == kaynakTuru))
                    list.Add(k);
            return list;
        }
    }
}
