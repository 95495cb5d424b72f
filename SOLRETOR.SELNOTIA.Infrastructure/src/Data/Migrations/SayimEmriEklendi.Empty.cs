using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

/// <inheritdoc />
public partial class SayimEmriEklendi : Migration
{
}
