/*
 * Contract for a row that ties one serial or lot record, with its quantity, unit and warehouse
 * number, to a production and optionally to one of its product or consumption lines. Each link is
 * exposed both as an id and as an object.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public interface ISeriLotSatiri
    {
        int Id { get; set; }
        UretimSeriLotKayitTuru KayitTuru { get; set; }
        int UretimId { get; set; }
        /// <summary>
        /// Nullable, unlike UretimId, so a row can belong to a production without pointing at a
        /// product or consumption line.
        /// </summary>
        int? UretimMamulId { get; set; }
        int? UretimSarfId { get; set; }

        int MalzemeId { get; set; }
        SeriNoLotTuru SeriLotTuru { get; set; }
        int SeriLotId { get; set; }
        string SeriLotKodu { get; set; }
        string SeriLotAciklamasi { get; set; }

        int BirimId { get; set; }
        DateTime SonKullanmaTarihi { get; set; }
        string GrupLotNumarasi { get; set; }
        string SatirAciklamasi { get; set; }
        short AmbarNo { get; set; }
        int KaynakSeriLotHareketiId { get; set; }
        int KaynakStokFisSatiriId { get; set; }

        double Miktar { get; set; }

        Uretim Uretim { get; set; }
        UretimMamul UretimMamul { get; set; }
        UretimSarf UretimSarf { get; set; }

        bool IslendiMi();
        bool PlanlananMi();

        /// <summary>
        /// Returns int?, so an implementation can answer null when it has no id to give.
        /// </summary>
        int? UretimHareketIdAl();
    }
}
