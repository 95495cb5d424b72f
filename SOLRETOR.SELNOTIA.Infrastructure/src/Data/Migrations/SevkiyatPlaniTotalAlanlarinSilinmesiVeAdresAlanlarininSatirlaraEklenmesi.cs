/*
 * Reshapes the shipment plan schema using SQL Server bracket syntax and column types. Up first
 * drops the header table's totals and currency columns. It then adds six shipping columns to the
 * line table, copies each plan's values onto its lines with one UPDATE joined on FisId, and only
 * then drops those six columns from the header. Down reverses the column layout: it drops the six
 * line columns and re-adds every header column with its type and a fixed default. Down runs no
 * copy, so restored header columns hold defaults rather than earlier data.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

public partial class SevkiyatPlaniTotalAlanlarinSilinmesiVeAdresAlanlarininSatirlaraEklenmesi : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Up removes the plan header's totals and currency columns together with their stored
        // values; the shipping columns move to the lines. Once it runs, nothing here can bring the
        // dropped values back.
        migrationBuilder.DropColumn(
            name: "BrutTutar",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "BrutTutarDoviz",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "DovizKuru",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuru",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuruGenel",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuruSatirlar",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "Islem",
            table: "SevkiyatPlaniFisi");

        // Down re-adds KdvDahil as a bit column defaulting to false, so the flag each plan held
        // before Up ran is not restored.
        migrationBuilder.DropColumn(
            name: "KdvDahil",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "NetTutar",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "NetTutarDoviz",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamEkIndirim",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamIndirim",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamIndirimDoviz",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamKdv",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamKdvDoviz",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "ToplamTutar",
            table: "SevkiyatPlaniFisi");

        // A non-null string column with an empty-string default can be added to a table that
        // already has rows; each existing line starts with "" until the UPDATE below overwrites
        // it, and a line the join skips keeps "".
        migrationBuilder.AddColumn<string>(
            name: "SevkiyatAdresiAciklama",
            table: "SevkiyatPlaniFisSatiri",
            maxLength: 51,
            nullable: false,
            defaultValue: "");

        // The Id columns are nullable with a null default, until the copy below fills them.
        migrationBuilder.AddColumn<int>(
            name: "SevkiyatAdresiId",
            table: "SevkiyatPlaniFisSatiri",
            nullable: true,
            defaultValue: null);

        // The lengths 25, 17 and 201 here, like 51 above, are the lengths Down gives the matching
        // header columns, so the copied strings fit.
        migrationBuilder.AddColumn<string>(
            name: "SevkiyatAdresiKod",
            table: "SevkiyatPlaniFisSatiri",
            maxLength: 25,
            nullable: false,
            defaultValue: "");

        // Like SevkiyatAdresiId, this stays null on any line the join leaves out.
        migrationBuilder.AddColumn<int>(
            name: "SevkiyatHesabiId",
            table: "SevkiyatPlaniFisSatiri",
            nullable: true,
            defaultValue: null);

        migrationBuilder.AddColumn<string>(
            name: "SevkiyatHesabiKod",
            table: "SevkiyatPlaniFisSatiri",
            maxLength: 17,
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "SevkiyatHesabiUnvan",
            table: "SevkiyatPlaniFisSatiri",
            maxLength: 201,
            nullable: false,
            defaultValue: "");

        // Each line takes its plan's shipping address and account before the header columns go.
        migrationBuilder.Sql(
            "UPDATE [s] SET [s].[SevkiyatAdresiAciklama] = [f].[SevkiyatAdresiAciklama], [s].[SevkiyatAdresiId] = [f].[SevkiyatAdresiId], " +
            "[s].[SevkiyatAdresiKod] = [f].[SevkiyatAdresiKod], [s].[SevkiyatHesabiId] = [f].[SevkiyatHesabiId], " +
            "[s].[SevkiyatHesabiKod] = [f].[SevkiyatHesabiKod], [s].[SevkiyatHesabiUnvan] = [f].[SevkiyatHesabiUnvan] " +
            "FROM [SevkiyatPlaniFisSatiri] AS [s] INNER JOIN [SevkiyatPlaniFisi] AS [f] ON [f].[Id] = [s].[FisId];");

        // The UPDATE above reads these header columns through [f], so dropping any of them earlier
        // would make that statement fail. The INNER JOIN copies per plan: a plan with Id 7 and
        // three lines whose FisId is 7 gives all three lines the same six values, while a line
        // whose FisId matches no plan is left unchanged.
        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiAciklama",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiId",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiKod",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiId",
            table: "SevkiyatPlaniFisi");

        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiKod",
            table: "SevkiyatPlaniFisi");

        // After this last drop the six shipping values exist only on the lines, and the schema
        // lets lines of one plan hold different values.
        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiUnvan",
            table: "SevkiyatPlaniFisi");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down drops the line columns before re-adding the header ones, and no statement copies
        // line values back, so any per-line shipping values are lost on rollback.
        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiAciklama",
            table: "SevkiyatPlaniFisSatiri");

        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiId",
            table: "SevkiyatPlaniFisSatiri");

        migrationBuilder.DropColumn(
            name: "SevkiyatAdresiKod",
            table: "SevkiyatPlaniFisSatiri");

        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiId",
            table: "SevkiyatPlaniFisSatiri");

        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiKod",
            table: "SevkiyatPlaniFisSatiri");

        migrationBuilder.DropColumn(
            name: "SevkiyatHesabiUnvan",
            table: "SevkiyatPlaniFisSatiri");

        // Each re-added amount column is float, not null, with a 0.0 default, so existing plans
        // come back with zero in BrutTutar and the other amount columns below rather than their
        // earlier values.
        migrationBuilder.AddColumn<double>(
            name: "BrutTutar",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "BrutTutarDoviz",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "DovizKuru",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        // DovizTuru, DovizTuruGenel, DovizTuruSatirlar and Islem all return as smallint defaulting
        // to 0 on every existing plan.
        migrationBuilder.AddColumn<short>(
            name: "DovizTuru",
            table: "SevkiyatPlaniFisi",
            type: "smallint",
            nullable: false,
            defaultValue: (short)0);

        migrationBuilder.AddColumn<short>(
            name: "DovizTuruGenel",
            table: "SevkiyatPlaniFisi",
            type: "smallint",
            nullable: false,
            defaultValue: (short)0);

        migrationBuilder.AddColumn<short>(
            name: "DovizTuruSatirlar",
            table: "SevkiyatPlaniFisi",
            type: "smallint",
            nullable: false,
            defaultValue: (short)0);

        migrationBuilder.AddColumn<short>(
            name: "Islem",
            table: "SevkiyatPlaniFisi",
            type: "smallint",
            nullable: false,
            defaultValue: (short)0);

        migrationBuilder.AddColumn<bool>(
            name: "KdvDahil",
            table: "SevkiyatPlaniFisi",
            type: "bit",
            nullable: false,
            defaultValue: false);

        migrationBuilder.AddColumn<double>(
            name: "NetTutar",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "NetTutarDoviz",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        // The header's string shipping columns return as non-null with an empty-string default and
        // the same lengths the line columns got in Up, so every existing plan gets "" here.
        migrationBuilder.AddColumn<string>(
            name: "SevkiyatAdresiAciklama",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(51)",
            maxLength: 51,
            nullable: false,
            defaultValue: "");

        // The Id columns come back as nullable int with a null default; together with the empty
        // strings, a plan restored this way carries no shipping address or account.
        migrationBuilder.AddColumn<int>(
            name: "SevkiyatAdresiId",
            table: "SevkiyatPlaniFisi",
            type: "int",
            nullable: true,
            defaultValue: null);

        migrationBuilder.AddColumn<string>(
            name: "SevkiyatAdresiKod",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(25)",
            maxLength: 25,
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<int>(
            name: "SevkiyatHesabiId",
            table: "SevkiyatPlaniFisi",
            type: "int",
            nullable: true,
            defaultValue: null);

        migrationBuilder.AddColumn<string>(
            name: "SevkiyatHesabiKod",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(17)",
            maxLength: 17,
            nullable: false,
            defaultValue: "");

        migrationBuilder.AddColumn<string>(
            name: "SevkiyatHesabiUnvan",
            table: "SevkiyatPlaniFisi",
            type: "nvarchar(201)",
            maxLength: 201,
            nullable: false,
            defaultValue: "");

        // ToplamEkIndirim through ToplamTutar follow the same float, not null, 0.0 default pattern
        // as the amounts restored above.
        migrationBuilder.AddColumn<double>(
            name: "ToplamEkIndirim",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "ToplamIndirim",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "ToplamIndirimDoviz",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "ToplamKdv",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        migrationBuilder.AddColumn<double>(
            name: "ToplamKdvDoviz",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);

        // ToplamTutar is the last header column restored; after Down the header table again has
        // every column Up dropped, though only with default values.
        migrationBuilder.AddColumn<double>(
            name: "ToplamTutar",
            table: "SevkiyatPlaniFisi",
            type: "float",
            nullable: false,
            defaultValue: 0.0);
    }
}
