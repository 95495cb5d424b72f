/*
 * Holds two static lookup tables for the KisitIsimleriModelIleEsitlendi migration. One pairs old
 * primary and foreign key names with new ones, and the other describes indexes by table, name and
 * columns. The class is partial, so these arrays are shared with the other parts of the same
 * migration class.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class KisitIsimleriModelIleEsitlendi : Migration
    {
        /// <summary>
        /// Each tuple is (old name, new name). The first item keeps the IzlemeNumarasi or SeriLot
        /// wording, and the second uses GenelNumara or Izleme for the same key. Being static
        /// readonly only fixes the array reference; the entries themselves can still be written.
        /// </summary>
        private static readonly (string, string)[] Kisitlar = new (string, string)[]
        {
            ("PK_IzlemeNumarasiSablonu", "PK_GenelNumaraSablonu"),
            ("PK_IzlemeNumarasiSablonAlani", "PK_GenelNumaraSablonAlani"),
            ("PK_IzlemeNumarasiSablonuGunlukSonNumara", "PK_GenelNumaraSablonuGunlukSonNumara"),
            ("FK_IzlemeNumarasiSablonu_Kullanici_DegistirenId", "FK_GenelNumaraSablonu_Kullanici_DegistirenId"),
            ("FK_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonu_IzlemeNumarasiSablonuId", "FK_GenelNumaraSablonAlani_GenelNumaraSablonu_GenelNumaraSablonuId"),
            ("FK_IzlemeNumarasiSablonuGunlukSonNumara_IzlemeNumarasiSablonAlani_IzlemeNumarasiSablonAlaniId", "FK_GenelNumaraSablonuGunlukSonNumara_GenelNumaraSablonAlani_GenelNumaraSablonAlaniId"),
            ("PK_SayimFisSatiriSeriLot", "PK_SayimFisSatiriIzleme"),
            ("PK_SayimFisSatiriSeriLotKaynak", "PK_SayimFisSatiriIzlemeKaynak"),
            ("FK_SayimFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId", "FK_SayimFisSatiriIzleme_StokYeri_SELNOTIAStokYeriId"),
            ("FK_SayimFisSatiriSeriLot_SayimFisSatiri_SayimFisSatiriId", "FK_SayimFisSatiriIzleme_SayimFisSatiri_SayimFisSatiriId"),
            ("FK_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLot_SayimFisSatiriSeriLotId", "FK_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId")
        };

        /// <summary>
        /// Each tuple is (table, index name, columns). The tables are the Izleme ones, while the
        /// index names keep the SeriLot wording. For example, the third entry is on
        /// SayimFisSatiriIzlemeKaynak and is named after SayimFisSatiriSeriLotId, but it lists the
        /// column SayimFisSatiriIzlemeId.
        /// </summary>
        private static readonly (string, string, string[])[] TekrarlananIndexler = new (string, string, string[])[]
        {
            ("SayimFisSatiriIzleme", "IX_SayimFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_IzlemeNumarasi", new string[] { "SELNOTIAStokYeriId", "MalzemeId", "IzlemeNumarasi" }),
            ("SayimFisSatiriIzleme", "IX_SayimFisSatiriSeriLot_SayimFisSatiriId", new string[] { "SayimFisSatiriId" }),
            ("SayimFisSatiriIzlemeKaynak", "IX_SayimFisSatiriSeriLotKaynak_SayimFisSatiriSeriLotId", new string[] { "SayimFisSatiriIzlemeId" })
        };
    }
}
