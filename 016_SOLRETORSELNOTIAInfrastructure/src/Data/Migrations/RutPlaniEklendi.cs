using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class RutPlaniEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops run child-first so no table goes while another still holds a foreign key to
            // it: locations before plans, districts before provinces, provinces before countries.
            // Reordering these can make the drop fail on a constraint.
            migrationBuilder.DropTable(
                name: "RutPlaniLokasyon");

            // The route-plan table goes only after its location rows, since those are the ones
            // dropped first above.
            migrationBuilder.DropTable(
                name: "RutPlani");

            // Districts are dropped before provinces because each district row belongs to a
            // province row.
            migrationBuilder.DropTable(
                name: "Ilce");

            // Province rows all carry UlkeId = 1 from the seed, so this table has to go before the
            // country table it points to.
            migrationBuilder.DropTable(
                name: "Il");

            // The country table is dropped last because no other table is left pointing at it by
            // this point.
            migrationBuilder.DropTable(
                name: "Ulke");
        }

        /// <summary>
        /// Başlangıç dataları - Ülkeler, İller ve İlçeler
        /// </summary>
        private void SeedData(MigrationBuilder migrationBuilder)
        {
            // Ülkeler - Sadece Türkiye
            migrationBuilder.InsertData(
                table: "Ulke",
                columns: new[] { "Id", "Kod", "Aciklama" },
                values: new object[] { 1, "90", "Türkiye" });

            // Türkiye'nin 81 İli (Plaka koduna göre sıralı) - Tüm iller aynı ülkede (UlkeId = 1)
            migrationBuilder.InsertData(
                table: "Il",
                columns: new[] { "Id", "UlkeId", "Kod", "Aciklama" },
                values: new object[,]
                {
                    { 1, 1, "01", "Adana" },
                    { 2, 1, "02", "Adıyaman" },
                    { 3, 1, "03", "Afyonkarahisar" },
                    { 4, 1, "04", "Ağrı" },
                    { 5, 1, "05", "Amasya" },
                    { 6, 1, "06", "Ankara" },
                    { 7, 1, "07", "Antalya" },
                    { 8, 1, "08", "Artvin" },
                    { 9, 1, "09", "Aydın" },
                    { 10, 1, "10", "Balıkesir" },
                    { 11, 1, "11", "Bilecik" },
                    { 12, 1, "12", "Bingöl" },
                    { 13, 1, "13", "Bitlis" },
                    { 14, 1, "14", "Bolu" },
                    { 15, 1, "15", "Burdur" },
                    { 16, 1, "16", "Bursa" },
                    { 17, 1, "17", "Çanakkale" },
                    { 18, 1, "18", "Çankırı" },
                    { 19, 1, "19", "Çorum" },
                    { 20, 1, "20", "Denizli" },
                    { 21, 1, "21", "Diyarbakır" },
                    { 22, 1, "22", "Edirne" },
                    { 23, 1, "23", "Elazığ" },
                    { 24, 1, "24", "Erzincan" },
                    { 25, 1, "25", "Erzurum" },
                    { 26, 1, "26", "Eskişehir" },
                    { 27, 1, "27", "Gaziantep" },
                    { 28, 1, "28", "Giresun" },
                    { 29, 1, "29", "Gümüşhane" },
                    { 30, 1, "30", "Hakkari" },
                    { 31, 1, "31", "Hatay" },
                    { 32, 1, "32", "Isparta" },
                    { 33, 1, "33", "Mersin" },
                    { 34, 1, "34", "İstanbul" },
                    { 35, 1, "35", "İzmir" },
                    { 36, 1, "36", "Kars" },
                    { 37, 1, "37", "Kastamonu" },
                    { 38, 1, "38", "Kayseri" },
                    { 39, 1, "39", "Kırklareli" },
                    { 40, 1, "40", "Kırşehir" },
                    { 41, 1, "41", "Kocaeli" },
                    { 42, 1, "42", "Konya" },
                    { 43, 1, "43", "Kütahya" },
                    { 44, 1, "44", "Malatya" },
                    { 45, 1, "45", "Manisa" },
                    { 46, 1, "46", "Kahramanmaraş" },
                    { 47, 1, "47", "Mardin" },
                    { 48, 1, "48", "Muğla" },
                    { 49, 1, "49", "Muş" },
                    { 50, 1, "50", "Nevşehir" },
                    { 51, 1, "51", "Niğde" },
                    { 52, 1, "52", "Ordu" },
                    { 53, 1, "53", "Rize" },
                    { 54, 1, "54", "Sakarya" },
                    { 55, 1, "55", "Samsun" },
                    { 56, 1, "56", "Siirt" },
                    { 57, 1, "57", "Sinop" },
                    { 58, 1, "58", "Sivas" },
                    { 59, 1, "59", "Tekirdağ" },
                    { 60, 1, "60", "Tokat" },
                    { 61, 1, "61", "Trabzon" },
                    { 62, 1, "62", "Tunceli" },
                    { 63, 1, "63", "Şanlıurfa" },
                    { 64, 1, "64", "Uşak" },
                    { 65, 1, "65", "Van" },
                    { 66, 1, "66", "Yozgat" },
                    { 67, 1, "67", "Zonguldak" },
                    { 68, 1, "68", "Aksaray" },
                    { 69, 1, "69", "Bayburt" },
                    { 70, 1, "70", "Karaman" },
                    { 71, 1, "71", "Kırıkkale" },
                    { 72, 1, "72", "Batman" },
                    { 73, 1, "73", "Şırnak" },
                    { 74, 1, "74", "Bartın" },
                    { 75, 1, "75", "Ardahan" },
                    { 76, 1, "76", "Iğdır" },
                    { 77, 1, "77", "Yalova" },
                    { 78, 1, "78", "Karabük" },
                    { 79, 1, "79", "Kilis" },
                    { 80, 1, "80", "Osmaniye" },
                    { 81, 1, "81", "Düzce" }
                });

            // District seeding runs only after the country and all 81 provinces are inserted, so
            // any province Id from 1 to 81 that a district refers to already exists. Each
            // province's Id matches its plate code, for example Id 34 with Kod "34", so a district
            // seed can use a plate number directly as the province key. Moving this call above the
            // province insert would leave those references pointing at missing rows.
            SeedIlceler(migrationBuilder);
        }
    }
}
