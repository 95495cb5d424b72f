/*
 * This is the first migration for DosyaDbContext. Up creates table RESIMDATA2 with an identity key
 * and seven columns, and Down drops it. BuildTargetModel records the model as it stood when this
 * migration was made, which the tools use to work out what later migrations change. Migrate runs
 * Up once and then logs the migration id in the history table, so Up is not repeated on later
 * calls.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.VELNONIX.IO.Migrations
{
    [DbContext(typeof(DosyaDbContext))]
    [Migration("20240925115241_InitialMigration")]
    public class InitialMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The value-type columns ID, TIP, DATAREF and MREF are created NOT NULL. The string
            // and byte[] columns allow NULL.
            migrationBuilder.CreateTable(
                name: "RESIMDATA2",
                columns: table => new
                {
                    ID = table.Column<int>(nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    TIP = table.Column<short>(nullable: false),
                    DATAREF = table.Column<int>(nullable: false),
                    MREF = table.Column<int>(nullable: false),
                    ACK = table.Column<string>(maxLength: 50, nullable: true),
                    AciklamaAlani = table.Column<string>(nullable: true),
                    RDATA = table.Column<byte[]>(nullable: true)
                },
                constraints: table =>
                {
                    // The named constraint makes ID the clustered primary key. The identity seed
                    // of 1 and step of 1 give rows 1, 2, 3 and so on.
                    table.PrimaryKey("PK_RESIMDATA2", x => x.ID);
                });
        }

        /// <summary>
        /// Reverting drops the table together with every stored row and its binary data, with no
        /// copy kept.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "RESIMDATA2");
        }

        /// <summary>
        /// The target model lists only the seven properties that Up creates, which is the state the
        /// database reaches after this step.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "3.1.32")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("SOLRETOR.VELNONIX.IO.Models.Dosya", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnName("ID")
                        .HasColumnType("int")
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("Aciklama")
                        .HasColumnName("AciklamaAlani")
                        .HasColumnType("nvarchar(max)");

                    b.Property<string>("Ad")
                        .HasColumnName("ACK")
                        .HasColumnType("nvarchar(50)")
                        .HasMaxLength(50);

                    b.Property<byte[]>("Data")
                        .HasColumnName("RDATA")
                        .HasColumnType("varbinary(max)");

                    b.Property<int>("KayitId")
                        .HasColumnName("MREF")
                        .HasColumnType("int");

                    b.Property<int>("ModulId")
                        .HasColumnName("DATAREF")
                        .HasColumnType("int");

                    b.Property<short>("Tur")
                        .HasColumnName("TIP")
                        .HasColumnType("smallint");

                    b.HasKey("Id");

                    b.ToTable("RESIMDATA2");
                });
#pragma warning restore 612, 618
        }
    }
}
