/*
 * Declares an Entity Framework Core migration class with an empty public constructor, silencing
 * the CA1814 analyzer warning for this file.
 */
#pragma warning disable CA1814 // Diziler için çok boyutlu diziler yerine jagged diziler tercih edilir

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;


    public partial class MalCikisYuklemeFisiDetayAlanlariEklendi : Migration
    {
        /// <summary>
        /// The empty body does no setup and only gives the migration a public parameterless
        /// constructor.
        /// </summary>
        public MalCikisYuklemeFisiDetayAlanlariEklendi()
        {
        }
    }
}
