/*
 * Gives this Entity Framework Core migration class a public parameterless constructor with an
 * empty body.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class GenelNumaraSablonuTurEklendi : Migration
    {
        public GenelNumaraSablonuTurEklendi()
        {
        }
    }
}
