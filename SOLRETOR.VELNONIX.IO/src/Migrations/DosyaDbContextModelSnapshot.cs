/*
 * This snapshot is EF Core's record of the full current model for DosyaDbContext, covering the
 * Dosya entity on table RESIMDATA2 with eleven columns. That includes the revision fields and
 * Aktif. When a new migration is added, the tooling diffs the live model against this snapshot,
 * and the snapshot is rewritten after each add or remove. Property names differ from column names,
 * so schema work must use the mapped names such as ACK, MREF, DATAREF and TIP.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace SOLRETOR.VELNONIX.IO.Migrations
{
    /// <summary>
    /// The attribute binds this snapshot to DosyaDbContext, so the tools pick it when several
    /// contexts share an assembly.
    /// </summary>
    [DbContext(typeof(DosyaDbContext))]
    class DosyaDbContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // These model-wide defaults make int keys identity columns and cap identifier names at
            // SQL Server's 128 characters.
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("SOLRETOR.VELNONIX.IO.Models.Dosya", b =>
                {
                    // The key gets its value from the database on insert, so a new entity's Id is
                    // written back after SaveChanges.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasColumnName("ID")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .HasColumnType("nvarchar(max)")
                        .HasColumnName("AciklamaAlani");

                    // The 50-character limit becomes nvarchar(50). Longer values are rejected by
                    // the database on save rather than truncated by EF.
                    b.Property<string>("Ad")
                        .HasMaxLength(50)
                        .HasColumnType("nvarchar(50)")
                        .HasColumnName("ACK");

                    b.Property<bool>("Aktif")
                        .HasColumnType("bit")
                        .HasColumnName("Aktif");

                    b.Property<byte[]>("Data")
                        .HasColumnType("varbinary(max)")
                        .HasColumnName("RDATA");

                    b.Property<int>("KayitId")
                        .HasColumnType("int")
                        .HasColumnName("MREF");

                    b.Property<int>("ModulId")
                        .HasColumnType("int")
                        .HasColumnName("DATAREF");

                    b.Property<string>("RevizyonNedeni")
                        .HasMaxLength(500)
                        .HasColumnType("nvarchar(500)")
                        .HasColumnName("RevizyonNedeni");

                    b.Property<string>("RevizyonNo")
                        .HasMaxLength(10)
                        .HasColumnType("nvarchar(10)")
                        .HasColumnName("RevizyonNo");

                    // The nullable DateTime gives a nullable datetime2 column. The non-nullable
                    // bool, int and short properties map to NOT NULL columns.
                    b.Property<DateTime?>("RevizyonTarihi")
                        .HasColumnType("datetime2")
                        .HasColumnName("RevizyonTarihi");

                    // Tur is a short, so its column is smallint, holding values from -32768 to
                    // 32767.
                    b.Property<short>("Tur")
                        .HasColumnType("smallint")
                        .HasColumnName("TIP");

                    b.HasKey("Id");

                    b.ToTable("RESIMDATA2");
                });
#pragma warning restore 612, 618
        }
    }
}
