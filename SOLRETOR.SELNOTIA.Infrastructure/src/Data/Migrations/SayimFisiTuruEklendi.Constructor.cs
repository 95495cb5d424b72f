/*
 * Gives the partial Entity Framework Core migration class an explicit, empty parameterless
 * constructor.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SayimFisiTuruEklendi : Migration
    {
        /// <summary>
        /// Does no setup of its own.
        /// </summary>
        public SayimFisiTuruEklendi()
        {
        }
    }
}
