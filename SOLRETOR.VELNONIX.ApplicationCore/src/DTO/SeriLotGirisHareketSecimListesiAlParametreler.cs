/*
 * Collects the filters for building a selection list of serial/lot entry movements: material,
 * unit, warehouse, production and related production documents. It also carries a flag for hiding
 * zero-quantity rows. Two unsaved lists hold serial/lot rows that exist only in memory, and
 * KaydedilmemisSatirlariAl merges them into one list of ISeriLotSatiri. Validate checks the
 * numeric references and throws on the first one that fails.
 */
using System;
using System.Collections.Generic;

using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class SeriLotGirisHareketSecimListesiAlParametreler
    {
        public int MalzemeId { get; set; }
        public int BirimId { get; set; }
        public short AmbarNo { get; set; }

        public int UretimId { get; set; }

        /// <summary>
        /// Alt üretimler var ise onlarda seçilen seri lotlar da gerekli
        /// </summary>
        public List<int> UretimFisIdleri { get; set; }

        /// <summary>
        /// The constructor creates this list and KaydedilmemisPlanlananSeriLotlar as empty lists.
        /// KaydedilmemisSatirlariAl passes both to AddRange, so neither may be set to null.
        /// </summary>
        public List<UretimSeriLot> KaydedilmemisUretimSeriLotlar { get; set; }
        public List<SeriLotPlanlanan> KaydedilmemisPlanlananSeriLotlar { get; set; }

        /// <summary>
        /// Defaults to false. Validate does not look at it.
        /// </summary>
        public bool SifirMiktarliSatirlariGosterme { get; set; }

        public SeriLotGirisHareketSecimListesiAlParametreler()
        {
            this.UretimFisIdleri = new List<int>();
            this.KaydedilmemisUretimSeriLotlar = new List<UretimSeriLot>();
            this.KaydedilmemisPlanlananSeriLotlar = new List<SeriLotPlanlanan>();
        }

        /// <summary>
        /// Returns a new list each call, with planned rows first and production rows after. For
        /// example, 2 planned rows and 3 production rows give 5 items in that order. Changing the
        /// returned list does not change the source lists.
        /// </summary>
        public List<ISeriLotSatiri> KaydedilmemisSatirlariAl()
        {
            var serilotSatirlari = new List<ISeriLotSatiri>();
            serilotSatirlari.AddRange(KaydedilmemisPlanlananSeriLotlar);
            serilotSatirlari.AddRange(KaydedilmemisUretimSeriLotlar);
            return serilotSatirlari;
        }

        /// <summary>
        /// MalzemeId and BirimId must be positive. AmbarNo and UretimId only need to be
        /// non-negative, so 0 passes for them. The lists are not checked.
        /// </summary>
        public void Validate()
        {
            if(MalzemeId <= 0)
            {
                throw new ArgumentException("Malzeme referansı gereklidir");
            }

            if(BirimId <= 0)
            {
                throw new ArgumentException("Birim referansı gereklidir");
            }

            if(AmbarNo < 0)
            {
                throw new ArgumentException("Ambar numarası hatalı");
            }

            // An UretimId of 0 passes this check. Only -1 or lower throws.
            if (UretimId < 0)
            {
                throw new ArgumentException("Üretim referansı gereklidir");
            }
        }
    }
}
