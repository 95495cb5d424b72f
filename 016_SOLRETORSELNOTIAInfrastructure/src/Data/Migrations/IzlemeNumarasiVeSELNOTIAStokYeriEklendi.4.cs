using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class IzlemeNumarasiVeSELNOTIAStokYeriEklendi : Migration
    {
    }
}
