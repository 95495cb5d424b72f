#pragma warning disable CS0219

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(global::SOLRETOR.SELNOTIA.Infrastructure.Data.SELNOTIADbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.MigrationAttribute("20260817133949_RolVeYetkilerEklendi")]
    public partial class RolVeYetkilerEklendi : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <inheritdoc />
        protected override void Up(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<global::System.Int32>(
                name: "RolId",
                table: "Kullanici",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.CreateTable(
                name: "Rol",
                columns: table => new {
                Id = table.Column<global::System.Int32>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                Ad = table.Column<global::System.String>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                Aciklama = table.Column<global::System.String>(type: "nvarchar(250)", maxLength: 250, nullable: false),
                Yonetici = table.Column<global::System.Boolean>(type: "bit", nullable: false)
            },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rol", x => x.Id);
                });

            migrationBuilder.CreateTable(
                name: "RolYetki",
                columns: table => new {
                RolId = table.Column<global::System.Int32>(type: "int", nullable: false),
                Islem = table.Column<global::System.String>(type: "nvarchar(100)", maxLength: 100, nullable: false)
            },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RolYetki", x => new { x.RolId, x.Islem });
                    table.ForeignKey(
                        name: "FK_RolYetki_Rol_RolId",
                        column: x => x.RolId,
                        principalTable: "Rol",
                        principalColumn: "Id",
                        onDelete: global::Microsoft.EntityFrameworkCore.Migrations.ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Kullanici_RolId",
                table: "Kullanici",
                column: "RolId");

            migrationBuilder.CreateIndex(
                name: "IX_Rol_Ad",
                table: "Rol",
                column: "Ad",
                unique: true);

            migrationBuilder.Sql(@"
                IF NOT EXISTS (SELECT 1 FROM Rol WHERE Yonetici = 1)
                BEGIN
                    INSERT INTO Rol (Ad, Aciklama, Yonetici)
                    VALUES (N'Yönetici', N'Tüm işlemleri yapabilen sistem yöneticisi rolü', 1);
                END

                DECLARE @yoneticiRolId int = (SELECT TOP 1 Id FROM Rol WHERE Yonetici = 1 ORDER BY Id);

                UPDATE Kullanici SET RolId = @yoneticiRolId WHERE Rol = N'ADMIN' OR Id = 1;

                IF EXISTS (SELECT 1 FROM Kullanici WHERE RolId = 0)
                BEGIN
                    IF NOT EXISTS (SELECT 1 FROM Rol WHERE Ad = N'Standart')
                    BEGIN
                        INSERT INTO Rol (Ad, Aciklama, Yonetici)
                        VALUES (N'Standart', N'Yetki tanımına geçilmeden önceki kullanıcıların rolü', 0);
                    END

                    DECLARE @standartRolId int = (SELECT TOP 1 Id FROM Rol WHERE Ad = N'Standart');

                    INSERT INTO RolYetki (RolId, Islem)
                    SELECT @standartRolId, v.Islem
                    FROM (VALUES
                        (N'DepoTransferFisiGoruntule'),
                        (N'DepoTransferFisiEkle'),
                        (N'DepoTransferFisiDegistir'),
                        (N'DepoTransferFisiSil'),
                        (N'DepoTransferFisiErpFisiIsle'),
                        (N'DepoTransferFisiErpFisiGeriAl'),
                        (N'MalKabulFisiGoruntule'),
                        (N'MalKabulFisiEkle'),
                        (N'MalKabulFisiDegistir'),
                        (N'MalKabulFisiSil'),
                        (N'MalKabulFisiErpFisiIsle'),
                        (N'MalKabulFisiErpFisiGeriAl'),
                        (N'SevkiyatPlaniFisiGoruntule'),
                        (N'SevkiyatPlaniFisiEkle'),
                        (N'SevkiyatPlaniFisiDegistir'),
                        (N'SevkiyatPlaniFisiSil'),
                        (N'SevkiyatPlaniFisiMalCikisFisiOlustur'),
                        (N'SevkiyatPlaniFisiMalCikisFisiGeriAl'),
                        (N'MalCikisFisiGoruntule'),
                        (N'MalCikisFisiEkle'),
                        (N'MalCikisFisiDegistir'),
                        (N'MalCikisFisiSil'),
                        (N'MalCikisFisiErpFisiIsle'),
                        (N'MalCikisFisiErpFisiGeriAl'),
                        (N'MalCikisFisiBilesenTamamlanmaRaporuGoruntule'),
                        (N'MalCikisHazirlikFisiGoruntule'),
                        (N'MalCikisHazirlikFisiEkle'),
                        (N'MalCikisHazirlikFisiDegistir'),
                        (N'MalCikisHazirlikFisiSil'),
                        (N'MalCikisYuklemeFisiGoruntule'),
                        (N'MalCikisYuklemeFisiEkle'),
                        (N'MalCikisYuklemeFisiDegistir'),
                        (N'MalCikisYuklemeFisiSil'),
                        (N'MalCikisYuklemeFisiErpFisiIsle'),
                        (N'MalCikisYuklemeFisiErpFisiGeriAl'),
                        (N'SayimFisiGoruntule'),
                        (N'SayimFisiEkle'),
                        (N'SayimFisiDegistir'),
                        (N'SayimFisiSil'),
                        (N'SayimFisiErpFisiIsle'),
                        (N'SayimFisiErpFisiGeriAl'),
                        (N'SatisIadeFisiGoruntule'),
                        (N'SatisIadeFisiEkle'),
                        (N'SatisIadeFisiDegistir'),
                        (N'SatisIadeFisiSil'),
                        (N'SatisIadeFisiErpFisiIsle'),
                        (N'SatisIadeFisiErpFisiGeriAl'),
                        (N'SatinAlmaIadeFisiGoruntule'),
                        (N'SatinAlmaIadeFisiEkle'),
                        (N'SatinAlmaIadeFisiDegistir'),
                        (N'SatinAlmaIadeFisiSil'),
                        (N'SatinAlmaIadeFisiErpFisiIsle'),
                        (N'SatinAlmaIadeFisiErpFisiGeriAl'),
                        (N'KaliteKontrolFormuGoruntule'),
                        (N'KaliteKontrolFormuEkle'),
                        (N'KaliteKontrolFormuDegistir'),
                        (N'KaliteKontrolFormuSil'),
                        (N'KaliteKontrolFormGirisiGoruntule'),
                        (N'KaliteKontrolFormGirisiBekleyenGoruntule'),
                        (N'KaliteKontrolFormGirisiEkle'),
                        (N'KaliteKontrolFormGirisiDegistir'),
                        (N'KaliteKontrolFormGirisiSil')
                    ) AS v(Islem)
                    WHERE NOT EXISTS (SELECT 1 FROM RolYetki y WHERE y.RolId = @standartRolId AND y.Islem = v.Islem);

                    UPDATE Kullanici SET RolId = @standartRolId WHERE RolId = 0;
                END
            ");

            migrationBuilder.AddForeignKey(
                name: "FK_Kullanici_Rol_RolId",
                table: "Kullanici",
                column: "RolId",
                principalTable: "Rol",
                principalColumn: "Id",
                onDelete: global::Microsoft.EntityFrameworkCore.Migrations.ReferentialAction.Restrict);

            migrationBuilder.DropColumn(
                name: "Rol",
                table: "Kullanici");
        }

        /// <inheritdoc />
        protected override void Down(global::Microsoft.EntityFrameworkCore.Migrations.MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Kullanici_Rol_RolId",
                table: "Kullanici");

            migrationBuilder.DropTable(
                name: "RolYetki");

            migrationBuilder.DropTable(
                name: "Rol");

            migrationBuilder.DropIndex(
                name: "IX_Kullanici_RolId",
                table: "Kullanici");

            migrationBuilder.DropColumn(
                name: "RolId",
                table: "Kullanici");

            migrationBuilder.AddColumn<global::System.String>(
                name: "Rol",
                table: "Kullanici",
                type: "nvarchar(50)",
                maxLength: 50,
                nullable: false,
                defaultValue: "");
        }
    }
}
