/*
 * Declares an explicit public parameterless constructor for this partial migration class.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class KaliteKontrolFormlariEklendi : Migration
    {
        /// <summary>
        /// The empty body leaves all setup to the Migration base constructor.
        /// </summary>
        public KaliteKontrolFormlariEklendi()
        {
        }
    }
}
