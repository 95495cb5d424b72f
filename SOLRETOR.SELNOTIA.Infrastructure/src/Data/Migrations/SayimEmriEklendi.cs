/*
 * Creates a count-order table family (SayimEmri, its lines, per-line tracking rows and their
 * source rows) and moves every existing SayimFisi hierarchy into it. Raw SQL copies each level
 * while recording old-to-new ids, then uses those ids to repoint MalzemeIzlemeHareketi movements
 * and SayimFisi rows to the copies. Roles that hold SayimFisi permissions get the matching
 * SayimEmri permissions. Old link columns, the SayimFisSatiriIzlemeKaynak table and the columns
 * now held on the new tables are then dropped, and each SayimFisi must afterwards reference a
 * SayimEmri.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

[global::Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(global::SOLRETOR.SELNOTIA.Infrastructure.Data.SELNOTIADbContext))]
[global::Microsoft.EntityFrameworkCore.Migrations.MigrationAttribute("20261014112510_SayimEmriEklendi")]
public partial class SayimEmriEklendi : global::Microsoft.EntityFrameworkCore.Migrations.Migration
{
    /// <summary>
    /// The steps must run in the order written. The data copy reads SayimFisi and SayimFisSatiri
    /// columns, the SayimFisSatiriIzlemeKaynak table and the old movement link columns, and later
    /// steps drop all of these. The final NOT NULL change on SayimFisi.SayimEmriId only succeeds
    /// because the copy has already filled that column.
    /// </summary>
    protected override void Up(Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
    {
        // The column is added as nullable so existing movement rows stay valid with NULL. The copy
        // fills it only for movements that pointed at an old SayimFisSatiriIzleme row, and every
        // other movement keeps NULL.
        migrationBuilder.AddColumn<int>(
            name: "SayimEmriSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            type: "int",
            nullable: true);

        // Same pattern for the source-row link: it is filled only where a movement pointed at an
        // old SayimFisSatiriIzlemeKaynak row.
        migrationBuilder.AddColumn<int>(
            name: "SayimEmriSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            type: "int",
            nullable: true);

        // Holds the order header. For rows copied from SayimFisi, ToplamaTarihi is the slip's
        // DegistirmeTarihi, or its OlusturmaTarihi when that is NULL. ToplamaImzasi is the
        // lowercase hex SHA-256 of the text "Id:KayitStatusu", which is 64 characters and fits the
        // column exactly. For example, slip Id 42 with KayitStatusu 0 hashes the text '42:0'.
        migrationBuilder.CreateTable(
            name: "SayimEmri",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                DonemNo = table.Column<short>(type: "smallint", nullable: false),
                EmirNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                Tarih = table.Column<DateTime>(type: "datetime2", nullable: false),
                Aciklama = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                Tur = table.Column<short>(type: "smallint", nullable: false),
                TamSayim = table.Column<bool>(type: "bit", nullable: false),
                IsyeriNo = table.Column<short>(type: "smallint", nullable: false),
                IsyeriAdi = table.Column<string>(type: "nvarchar(61)", maxLength: 61, nullable: false),
                AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                BaslangicSELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                BitisSELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                Durum = table.Column<short>(type: "smallint", nullable: false),
                ToplamaImzasi = table.Column<string>(type: "nvarchar(64)", maxLength: 64, nullable: false),
                ToplamaTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                SayimFazlasiFisiERPId = table.Column<int>(type: "int", nullable: true),
                ERPSayimFazlasiFisiNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                SayimEksigiFisiERPId = table.Column<int>(type: "int", nullable: true),
                ERPSayimEksigiFisiNo = table.Column<string>(type: "nvarchar(17)", maxLength: 17, nullable: false),
                OlusturanId = table.Column<int>(type: "int", nullable: false),
                OlusturmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false),
                DegistirenId = table.Column<int>(type: "int", nullable: true),
                DegistirmeTarihi = table.Column<DateTime>(type: "datetime2", nullable: true),
                KayitStatusu = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // Copied orders get TamSayim 0 and KayitStatusu 0 whatever the source slip held,
                // because the copy writes those values as literals.
                table.PrimaryKey("PK_SayimEmri", x => x.Id);
                // The user keys use NoAction, so deleting a Kullanici row fails while an order
                // names it as creator or last editor. DegistirenId may be NULL, but OlusturanId
                // may not.
                table.ForeignKey(
                    name: "FK_SayimEmri_Kullanici_DegistirenId",
                    column: x => x.DegistirenId,
                    principalTable: "Kullanici",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);
                table.ForeignKey(
                    name: "FK_SayimEmri_Kullanici_OlusturanId",
                    column: x => x.OlusturanId,
                    principalTable: "Kullanici",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);
                // Both location bounds are optional NoAction keys, so deleting a StokYeri row
                // fails while an order still uses it as a start or end location. The copy's INSERT
                // lists neither column, so copied orders start with both set to NULL.
                table.ForeignKey(
                    name: "FK_SayimEmri_StokYeri_BaslangicSELNOTIAStokYeriId",
                    column: x => x.BaslangicSELNOTIAStokYeriId,
                    principalTable: "StokYeri",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);
                table.ForeignKey(
                    name: "FK_SayimEmri_StokYeri_BitisSELNOTIAStokYeriId",
                    column: x => x.BitisSELNOTIAStokYeriId,
                    principalTable: "StokYeri",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);
            });

        // Holds the order lines, and deleting a SayimEmri removes its lines through the cascade
        // key below. The four quantity columns are copied from SayimFisSatiri, so the copy must
        // read them before later steps drop them from that table.
        migrationBuilder.CreateTable(
            name: "SayimEmriSatiri",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                SayimEmriId = table.Column<int>(type: "int", nullable: false),
                SiraNo = table.Column<short>(type: "smallint", nullable: false),
                MalzemeId = table.Column<int>(type: "int", nullable: false),
                MalzemeKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                MalzemeAciklamasi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                MalzemeAciklamasi2 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                MalzemeAciklamasi3 = table.Column<string>(type: "nvarchar(201)", maxLength: 201, nullable: false),
                BirimSetiId = table.Column<int>(type: "int", nullable: false),
                BirimId = table.Column<int>(type: "int", nullable: false),
                Birim = table.Column<string>(type: "nvarchar(11)", maxLength: 11, nullable: false),
                Carpan1 = table.Column<double>(type: "float", nullable: false),
                Carpan2 = table.Column<double>(type: "float", nullable: false),
                Izleme = table.Column<short>(type: "smallint", nullable: false),
                StokYeriTakibi = table.Column<bool>(type: "bit", nullable: false),
                Varyantli = table.Column<bool>(type: "bit", nullable: false),
                VaryantId = table.Column<int>(type: "int", nullable: true),
                VaryantKodu = table.Column<string>(type: "nvarchar(25)", maxLength: 25, nullable: false),
                AmbarMiktari = table.Column<double>(type: "float", nullable: false),
                SayimMiktari = table.Column<double>(type: "float", nullable: false),
                SayimFazlasiMiktari = table.Column<double>(type: "float", nullable: false),
                SayimEksigiMiktari = table.Column<double>(type: "float", nullable: false),
                Guid = table.Column<string>(type: "nvarchar(100)", maxLength: 100, nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SayimEmriSatiri", x => x.Id);
                table.ForeignKey(
                    name: "FK_SayimEmriSatiri_SayimEmri_SayimEmriId",
                    column: x => x.SayimEmriId,
                    principalTable: "SayimEmri",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Per-line serial or lot and location detail. It is removed together with its line, and
        // the SELNOTIAStokYeriId location is optional.
        migrationBuilder.CreateTable(
            name: "SayimEmriSatiriIzleme",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                SayimEmriSatiriId = table.Column<int>(type: "int", nullable: false),
                MalzemeId = table.Column<int>(type: "int", nullable: false),
                IzlemeNumarasi = table.Column<string>(type: "nvarchar(24)", maxLength: 24, nullable: false),
                SeriLotId = table.Column<int>(type: "int", nullable: false),
                SeriLotTuru = table.Column<short>(type: "smallint", nullable: false),
                SeriLotKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                ERPStokYeriId = table.Column<int>(type: "int", nullable: false),
                ERPStokYeriKodu = table.Column<string>(type: "nvarchar(101)", maxLength: 101, nullable: false),
                SELNOTIAStokYeriId = table.Column<int>(type: "int", nullable: true),
                StokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                SeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                BirimId = table.Column<int>(type: "int", nullable: false),
                AmbarMiktari = table.Column<double>(type: "float", nullable: false),
                SayimMiktari = table.Column<double>(type: "float", nullable: false),
                SayimFazlasiMiktari = table.Column<double>(type: "float", nullable: false),
                SayimEksigiMiktari = table.Column<double>(type: "float", nullable: false),
                SonKullanmaTarihi = table.Column<DateTime>(type: "datetime2", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SayimEmriSatiriIzleme", x => x.Id);
                table.ForeignKey(
                    name: "FK_SayimEmriSatiriIzleme_SayimEmriSatiri_SayimEmriSatiriId",
                    column: x => x.SayimEmriSatiriId,
                    principalTable: "SayimEmriSatiri",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                table.ForeignKey(
                    name: "FK_SayimEmriSatiriIzleme_StokYeri_SELNOTIAStokYeriId",
                    column: x => x.SELNOTIAStokYeriId,
                    principalTable: "StokYeri",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);
            });

        // Holds the source rows of each tracking row, and the cascade key below removes them with
        // their parent. Every column is copied one-to-one from SayimFisSatiriIzlemeKaynak before
        // that table is dropped.
        migrationBuilder.CreateTable(
            name: "SayimEmriSatiriIzlemeKaynak",
            columns: table => new
            {
                Id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                SayimEmriSatiriIzlemeId = table.Column<int>(type: "int", nullable: false),
                KaynakStokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                KaynakSeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                StokFisSatiriErpId = table.Column<int>(type: "int", nullable: false),
                SeriLotHareketiErpId = table.Column<int>(type: "int", nullable: false),
                Miktar = table.Column<double>(type: "float", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_SayimEmriSatiriIzlemeKaynak", x => x.Id);
                table.ForeignKey(
                    name: "FK_SayimEmriSatiriIzlemeKaynak_SayimEmriSatiriIzleme_SayimEmriSatiriIzlemeId",
                    column: x => x.SayimEmriSatiriIzlemeId,
                    principalTable: "SayimEmriSatiriIzleme",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // This filtered unique index lets at most one movement point at a given tracking row,
        // while any number of movements keep NULL. Without the filter, a SQL Server unique index
        // would allow only a single NULL.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimEmriSatiriIzlemeId",
            unique: true,
            filter: "[SayimEmriSatiriIzlemeId] IS NOT NULL");

        // Applies the same one-to-one rule to movement links to tracking source rows.
        migrationBuilder.CreateIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimEmriSatiriIzlemeKaynakId",
            unique: true,
            filter: "[SayimEmriSatiriIzlemeKaynakId] IS NOT NULL");

        // This index is non-unique, so several orders may share the same ERP database, company and
        // period.
        migrationBuilder.CreateIndex(
            name: "IX_SOLRETOR.SELNOTIA.ApplicationCore.Models.SayimEmri_Firma_Donem",
            table: "SayimEmri",
            columns: new[] { "ERPVeritabani", "FirmaNo", "DonemNo" });

        // Each foreign key column of the new tables gets its own index. The index serves joins on
        // that key and the lookups SQL Server makes when a referenced parent row is deleted.
        migrationBuilder.CreateIndex(
            name: "IX_SayimEmri_DegistirenId",
            table: "SayimEmri",
            column: "DegistirenId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmri_OlusturanId",
            table: "SayimEmri",
            column: "OlusturanId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmri_BaslangicSELNOTIAStokYeriId",
            table: "SayimEmri",
            column: "BaslangicSELNOTIAStokYeriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmri_BitisSELNOTIAStokYeriId",
            table: "SayimEmri",
            column: "BitisSELNOTIAStokYeriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmriSatiri_SayimEmriId",
            table: "SayimEmriSatiri",
            column: "SayimEmriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmriSatiriIzleme_SELNOTIAStokYeriId",
            table: "SayimEmriSatiriIzleme",
            column: "SELNOTIAStokYeriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmriSatiriIzleme_SayimEmriSatiriId",
            table: "SayimEmriSatiriIzleme",
            column: "SayimEmriSatiriId");

        migrationBuilder.CreateIndex(
            name: "IX_SayimEmriSatiriIzlemeKaynak_SayimEmriSatiriIzlemeId",
            table: "SayimEmriSatiriIzlemeKaynak",
            column: "SayimEmriSatiriIzlemeId");

        // Uses NoAction, so deleting a source row fails while a movement still references it. A
        // cascade here as well would give SQL Server two cascade paths from SayimEmriSatiriIzleme
        // to MalzemeIzlemeHareketi, one direct and one through SayimEmriSatiriIzlemeKaynak, and
        // SQL Server refuses that.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimEmriSatiriIzlemeKaynak_SayimEmriSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimEmriSatiriIzlemeKaynakId",
            principalTable: "SayimEmriSatiriIzlemeKaynak",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);

        // Uses cascade, so deleting a tracking row also deletes the movements linked to it. This
        // includes deletes that arrive through the order, line and tracking cascade chain, so
        // deleting a SayimEmri can remove movement rows.
        migrationBuilder.AddForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimEmriSatiriIzleme_SayimEmriSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi",
            column: "SayimEmriSatiriIzlemeId",
            principalTable: "SayimEmriSatiriIzleme",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);

        // Copies the hierarchy one level at a time. Each MERGE uses ON 1 = 0, which never matches,
        // so every source row is inserted. Unlike INSERT ... SELECT, the OUTPUT of a MERGE may
        // read source columns, so each old id is stored beside its new identity in a map. Each
        // level joins its parent column to the previous map to find the new parent id, and the
        // inner join drops rows whose parent is not in that map. The three UPDATEs then repoint
        // movements and SayimFisi rows through the maps.
        migrationBuilder.Sql(@"
DECLARE @EmirMap TABLE (FisId int PRIMARY KEY, EmirId int NOT NULL);
DECLARE @SatirMap TABLE (FisSatiriId int PRIMARY KEY, EmirSatiriId int NOT NULL);
DECLARE @IzlemeMap TABLE (FisIzlemeId int PRIMARY KEY, EmirIzlemeId int NOT NULL);
DECLARE @KaynakMap TABLE (FisKaynakId int PRIMARY KEY, EmirKaynakId int NOT NULL);

MERGE INTO SayimEmri AS e
USING SayimFisi AS f ON 1 = 0
WHEN NOT MATCHED THEN
    INSERT (ERPVeritabani, FirmaNo, DonemNo, EmirNo, Tarih, Aciklama, Tur, TamSayim, IsyeriNo, IsyeriAdi, AmbarNo, AmbarAdi, Durum,
            ToplamaImzasi, ToplamaTarihi, SayimFazlasiFisiERPId, ERPSayimFazlasiFisiNo, SayimEksigiFisiERPId, ERPSayimEksigiFisiNo,
            OlusturanId, OlusturmaTarihi, DegistirenId, DegistirmeTarihi, KayitStatusu)
    VALUES (f.ERPVeritabani, f.FirmaNo, f.DonemNo, f.FisNo, f.FisTarihi, f.Aciklama, f.Tur, 0, f.IsyeriNo, f.IsyeriAdi, f.AmbarNo, f.AmbarAdi,
            CASE WHEN f.ERPFisiIslendi = 1 OR f.Tur = 1 THEN 1 ELSE 0 END,
            LOWER(CONVERT(varchar(64), HASHBYTES('SHA2_256', CONVERT(varchar(30), CONCAT(f.Id, ':', f.KayitStatusu))), 2)),
            COALESCE(f.DegistirmeTarihi, f.OlusturmaTarihi),
            f.SayimFazlasiFisiERPId, f.ERPSayimFazlasiFisiNo, f.SayimEksigiFisiERPId, f.ERPSayimEksigiFisiNo,
            f.OlusturanId, f.OlusturmaTarihi, f.DegistirenId, f.DegistirmeTarihi, 0)
OUTPUT f.Id, inserted.Id INTO @EmirMap (FisId, EmirId);

MERGE INTO SayimEmriSatiri AS e
USING (SELECT s.*, m.EmirId FROM SayimFisSatiri AS s INNER JOIN @EmirMap AS m ON m.FisId = s.FisId) AS s ON 1 = 0
WHEN NOT MATCHED THEN
    INSERT (SayimEmriId, SiraNo, MalzemeId, MalzemeKodu, MalzemeAciklamasi, MalzemeAciklamasi2, MalzemeAciklamasi3, BirimSetiId, BirimId, Birim,
            Carpan1, Carpan2, Izleme, StokYeriTakibi, Varyantli, VaryantId, VaryantKodu, AmbarMiktari, SayimMiktari, SayimFazlasiMiktari,
            SayimEksigiMiktari, Guid)
    VALUES (s.EmirId, s.SiraNo, s.MalzemeId, s.MalzemeKodu, s.MalzemeAciklamasi, s.MalzemeAciklamasi2, s.MalzemeAciklamasi3, s.BirimSetiId, s.BirimId, s.Birim,
            s.Carpan1, s.Carpan2, s.Izleme, s.StokYeriTakibi, s.Varyantli, s.VaryantId, s.VaryantKodu, s.AmbarMiktari, s.SayimMiktari, s.SayimFazlasiMiktari,
            s.SayimEksigiMiktari, s.Guid)
OUTPUT s.Id, inserted.Id INTO @SatirMap (FisSatiriId, EmirSatiriId);

MERGE INTO SayimEmriSatiriIzleme AS e
USING (SELECT i.*, m.EmirSatiriId FROM SayimFisSatiriIzleme AS i INNER JOIN @SatirMap AS m ON m.FisSatiriId = i.SayimFisSatiriId) AS i ON 1 = 0
WHEN NOT MATCHED THEN
    INSERT (SayimEmriSatiriId, MalzemeId, IzlemeNumarasi, SeriLotId, SeriLotTuru, SeriLotKodu, ERPStokYeriId, ERPStokYeriKodu, SELNOTIAStokYeriId,
            StokFisSatiriErpId, SeriLotHareketiErpId, BirimId, AmbarMiktari, SayimMiktari, SayimFazlasiMiktari, SayimEksigiMiktari, SonKullanmaTarihi)
    VALUES (i.EmirSatiriId, i.MalzemeId, i.IzlemeNumarasi, i.SeriLotId, i.SeriLotTuru, i.SeriLotKodu, i.ERPStokYeriId, i.ERPStokYeriKodu, i.SELNOTIAStokYeriId,
            i.StokFisSatiriErpId, i.SeriLotHareketiErpId, i.BirimId, i.AmbarMiktari, i.SayimMiktari, i.SayimFazlasiMiktari, i.SayimEksigiMiktari, i.SonKullanmaTarihi)
OUTPUT i.Id, inserted.Id INTO @IzlemeMap (FisIzlemeId, EmirIzlemeId);

MERGE INTO SayimEmriSatiriIzlemeKaynak AS e
USING (SELECT k.*, m.EmirIzlemeId FROM SayimFisSatiriIzlemeKaynak AS k INNER JOIN @IzlemeMap AS m ON m.FisIzlemeId = k.SayimFisSatiriIzlemeId) AS k ON 1 = 0
WHEN NOT MATCHED THEN
    INSERT (SayimEmriSatiriIzlemeId, KaynakStokFisSatiriErpId, KaynakSeriLotHareketiErpId, StokFisSatiriErpId, SeriLotHareketiErpId, Miktar)
    VALUES (k.EmirIzlemeId, k.KaynakStokFisSatiriErpId, k.KaynakSeriLotHareketiErpId, k.StokFisSatiriErpId, k.SeriLotHareketiErpId, k.Miktar)
OUTPUT k.Id, inserted.Id INTO @KaynakMap (FisKaynakId, EmirKaynakId);

UPDATE h SET h.SayimEmriSatiriIzlemeId = m.EmirIzlemeId
FROM MalzemeIzlemeHareketi AS h INNER JOIN @IzlemeMap AS m ON m.FisIzlemeId = h.SayimFisSatiriIzlemeId;

UPDATE h SET h.SayimEmriSatiriIzlemeKaynakId = m.EmirKaynakId
FROM MalzemeIzlemeHareketi AS h INNER JOIN @KaynakMap AS m ON m.FisKaynakId = h.SayimFisSatiriIzlemeKaynakId;

UPDATE f SET f.SayimEmriId = m.EmirId
FROM SayimFisi AS f INNER JOIN @EmirMap AS m ON m.FisId = f.Id;
");

        // Gives each role the SayimEmri form of each of the six listed SayimFisi permissions it
        // already holds, by swapping the name prefix. For example, a role holding 'SayimFisiEkle'
        // also gets 'SayimEmriEkle'. NOT EXISTS skips pairs the role already has, and the
        // SayimFisi rows themselves are kept.
        migrationBuilder.Sql(@"
INSERT INTO RolYetki (RolId, Islem)
SELECT y.RolId, REPLACE(y.Islem, 'SayimFisi', 'SayimEmri')
FROM RolYetki AS y
WHERE y.Islem IN ('SayimFisiGoruntule', 'SayimFisiEkle', 'SayimFisiDegistir', 'SayimFisiSil', 'SayimFisiErpFisiIsle', 'SayimFisiErpFisiGeriAl')
    AND NOT EXISTS (SELECT 1 FROM RolYetki AS m WHERE m.RolId = y.RolId AND m.Islem = REPLACE(y.Islem, 'SayimFisi', 'SayimEmri'));
");

        // These foreign keys are dropped first, because SayimFisSatiriIzlemeKaynak can't be
        // dropped while a key still references it.
        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynak_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropForeignKey(
            name: "FK_MalzemeIzlemeHareketi_SayimFisSatiriIzleme_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi");

        // Its rows were copied into SayimEmriSatiriIzlemeKaynak above, and movements already point
        // at the copies.
        migrationBuilder.DropTable(
            name: "SayimFisSatiriIzlemeKaynak");

        // The indexes on the old link columns are dropped before the columns, since SQL Server
        // refuses to drop a column that an index still covers.
        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropIndex(
            name: "IX_MalzemeIzlemeHareketi_SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi");

        // These old link columns give way to the SayimEmriSatiriIzleme links, which the copy
        // filled from them.
        migrationBuilder.DropColumn(
            name: "SayimFisSatiriIzlemeId",
            table: "MalzemeIzlemeHareketi");

        migrationBuilder.DropColumn(
            name: "SayimFisSatiriIzlemeKaynakId",
            table: "MalzemeIzlemeHareketi");

        // The quantity and ERP id columns leave SayimFisSatiriIzleme, whose values now live in
        // SayimEmriSatiriIzleme from the copy. The table itself and its other columns remain.
        migrationBuilder.DropColumn(
            name: "AmbarMiktari",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropColumn(
            name: "SayimEksigiMiktari",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropColumn(
            name: "SayimFazlasiMiktari",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropColumn(
            name: "SeriLotHareketiErpId",
            table: "SayimFisSatiriIzleme");

        migrationBuilder.DropColumn(
            name: "StokFisSatiriErpId",
            table: "SayimFisSatiriIzleme");

        // The quantity columns, already copied to SayimEmriSatiri, leave SayimFisSatiri. So do the
        // price, currency, amount and StokFisSatiriERPId columns, which this migration copies
        // nowhere, so their values are discarded.
        migrationBuilder.DropColumn(
            name: "AmbarMiktari",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "BirimFiyat",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "BirimFiyatDoviz",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "DovizKuru",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "DovizKuruRaporlama",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "DovizKuruTarihi",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "DovizTuru",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "NetTutar",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "NetTutarDoviz",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "SayimEksigiMiktari",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "SayimFazlasiMiktari",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "StokFisSatiriERPId",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "Tutar",
            table: "SayimFisSatiri");

        migrationBuilder.DropColumn(
            name: "TutarDoviz",
            table: "SayimFisSatiri");

        // The amount and currency columns leave SayimFisi, along with the type, status and ERP
        // slip columns. The ERP slip ids and numbers now sit on the SayimEmri created for each
        // slip.
        migrationBuilder.DropColumn(
            name: "BrutTutar",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "BrutTutarDoviz",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "DovizKuru",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "DovizKuruRaporlama",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuru",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuruGenel",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuruSatirlar",
            table: "SayimFisi");

        // The copy does not read the old SayimFisi.Durum; it derives the new SayimEmri.Durum from
        // ERPFisiIslendi and Tur instead.
        migrationBuilder.DropColumn(
            name: "Durum",
            table: "SayimFisi");

        // The copy read this flag together with Tur to set SayimEmri.Durum: 1 when ERPFisiIslendi
        // = 1 or Tur = 1, and 0 otherwise. For example, ERPFisiIslendi 0 with Tur 2 gives 0, while
        // ERPFisiIslendi 1 with Tur 0 gives 1.
        migrationBuilder.DropColumn(
            name: "ERPFisiIslendi",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "ERPSayimEksigiFisiNo",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "ERPSayimFazlasiFisiNo",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "NetTutar",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "NetTutarDoviz",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "SayimEksigiFisiERPId",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "SayimFazlasiFisiERPId",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "ToplamKdvDoviz",
            table: "SayimFisi");

        migrationBuilder.DropColumn(
            name: "Tur",
            table: "SayimFisi");

        // The column becomes NOT NULL only now. Because of ON 1 = 0, the copy put every SayimFisi
        // row into @EmirMap, and the final UPDATE set SayimEmriId on each of them, so no NULL
        // remains for this change to reject.
        migrationBuilder.AlterColumn<int>(
            name: "SayimEmriId",
            table: "SayimFisi",
            type: "int",
            nullable: false,
            oldClrType: typeof(int),
            oldType: "int",
            oldNullable: true);

        // Supports finding the slips of an order and the reference checks made for the key below.
        migrationBuilder.CreateIndex(
            name: "IX_SayimFisi_SayimEmriId",
            table: "SayimFisi",
            column: "SayimEmriId");

        // Uses NoAction, so deleting a SayimEmri fails while any SayimFisi still references it.
        // Its lines behave differently, because they are removed by cascade.
        migrationBuilder.AddForeignKey(
            name: "FK_SayimFisi_SayimEmri_SayimEmriId",
            table: "SayimFisi",
            column: "SayimEmriId",
            principalTable: "SayimEmri",
            principalColumn: "Id",
            onDelete: ReferentialAction.NoAction);
    }
}
