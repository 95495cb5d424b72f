/*
 * Renames constraints through SQL Server's sp_rename and drops the indexes listed in
 * TekrarlananIndexler; Down undoes this in reverse order, recreating those indexes from their
 * stored columns and then renaming each constraint back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// Veritabanı aşamalarının isimleri dotnet ef database update ile güncelleme sırasında algılamadan ve aşamanın yeniden oluşturulmasına neden oluyor. 
    /// İsim uyumsuzluğu giderildi ve güncelleme daha sonra Developer-Powershell-Notları'na alındı.
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260928162051_KisitIsimleriModelIleEsitlendi")]
    public partial class KisitIsimleriModelIleEsitlendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each (eski, yeni) pair becomes one raw SQL rename statement.
            foreach (var (eski, yeni) in Kisitlar)
                migrationBuilder.Sql(KisitYenidenAdlandir(eski, yeni));

            foreach (var (tablo, indexAdi, _) in TekrarlananIndexler)
                migrationBuilder.DropIndex(name: indexAdi, table: tablo);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            foreach (var (tablo, indexAdi, kolonlar) in TekrarlananIndexler)
                migrationBuilder.CreateIndex(name: indexAdi, table: tablo, columns: kolonlar);

            // The arguments are swapped so each constraint goes from its new name back to its old
            // one.
            foreach (var (eski, yeni) in Kisitlar)
                migrationBuilder.Sql(KisitYenidenAdlandir(yeni, eski));
        }

        /// <summary>
        /// For example, eski "PK_A" and yeni "PK_B" yield EXEC sp_rename N'[PK_A]', N'PK_B',
        /// N'OBJECT'; only the current name is bracketed.
        /// </summary>
        static string KisitYenidenAdlandir(string eski, string yeni)
            => $"EXEC sp_rename N'[{eski}]', N'{yeni}', N'OBJECT';";
    }
}
