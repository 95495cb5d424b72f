#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SayimFisiModuluSeriLotTabloIsimleriIzlemeOlarakDegistirildi : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
