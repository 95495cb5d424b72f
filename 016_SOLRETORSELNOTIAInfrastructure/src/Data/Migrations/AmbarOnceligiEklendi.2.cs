namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;

    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261027072457_AmbarOnceligiEklendi")]
    public partial class AmbarOnceligiEklendi : Migration
    {
    }
}
