/*
 * Gathers the filters for building a serial/lot selection list for a material, unit, warehouse and
 * production. It has the same members as SeriLotGirisHareketSecimListesiAlParametreler except for
 * the zero-quantity flag. The two in-memory lists hold unsaved planned and production serial/lot
 * rows, and KaydedilmemisSatirlariAl merges them. Validate throws ArgumentException on the first
 * invalid reference.
 */
using System;
using System.Collections.Generic;

using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class SeriLotSecimListesiAlParametreler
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
        /// Created empty by the constructor. Setting either unsaved list to null makes
        /// KaydedilmemisSatirlariAl throw from AddRange.
        /// </summary>
        public List<UretimSeriLot> KaydedilmemisUretimSeriLotlar { get; set; }
        public List<SeriLotPlanlanan> KaydedilmemisPlanlananSeriLotlar { get; set; }

        public SeriLotSecimListesiAlParametreler()
        {
            this.UretimFisIdleri = new List<int>();
            this.KaydedilmemisUretimSeriLotlar = new List<UretimSeriLot>();
            this.KaydedilmemisPlanlananSeriLotlar = new List<SeriLotPlanlanan>();
        }

        /// <summary>
        /// Builds a fresh combined list on each call, planned rows first, followed by production
        /// rows.
        /// </summary>
        public List<ISeriLotSatiri> KaydedilmemisSatirlariAl()
        {
            var serilotSatirlari = new List<ISeriLotSatiri>();
            serilotSatirlari.AddRange(KaydedilmemisPlanlananSeriLotlar);
            serilotSatirlari.AddRange(KaydedilmemisUretimSeriLotlar);
            return serilotSatirlari;
        }

        /// <summary>
        /// Checks the fields in order and stops at the first failure. MalzemeId and BirimId need a
        /// value above 0, while AmbarNo and UretimId accept 0.
        /// </summary>
        public void Validate()
        {
            if (MalzemeId <= 0)
            {
                throw new ArgumentException("Malzeme referansı gereklidir");
            }

            if (BirimId <= 0)
            {
                throw new ArgumentException("Birim referansı gereklidir");
            }

            if (AmbarNo < 0)
            {
                throw new ArgumentException("Ambar numarası hatalı");
            }

            if (UretimId < 0)
            {
                throw new ArgumentException("Üretim referansı gereklidir");
            }
        }
    }
}
