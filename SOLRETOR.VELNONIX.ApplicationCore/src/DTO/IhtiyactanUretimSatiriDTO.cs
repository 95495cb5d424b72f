/*
 * Carries one row used to create a production: the recipe, the material and quantity to produce,
 * description and customer texts, project and parent production ids, and the created production's
 * number and an error text for display.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class IhtiyactanUretimSatiriDTO
        {
        public int ReceteId { get; set; }

        // Üretimin altına götüreceği parçalar
        public int MalzemeErpId { get; set; }
        public string MalzemeKodu { get; set; }
        public double UretilecekMiktar { get; set; }

        // Satıra Veri Atıyoruz
        public string UretimAciklamasi { get; set; }
        public string UretimAciklamasi2 { get; set; }
        public string UretimAciklamasi3 { get; set; }
        public string UretimAciklamasi4 { get; set; }
        public string EkAciklama { get; set; }

        public string CariKod { get; set; }
        public string CariUnvan { get; set; }
        public string BelgeNo { get; set; }
        public string SiparisNo { get; set; }
        public string MusteriSiparisNumarasi { get; set; }
        public string DokumanIzlemeNo { get; set; }
        public string ProjeKodu { get; set; }

        /// <summary>
        /// SolretorProjeId and UstUretimId are nullable and stay null when not given, while
        /// OlusanUretimId is a plain int that starts at 0.
        /// </summary>
        public int? SolretorProjeId { get; set; }
        public int? UstUretimId { get; set; }
        public int  OlusanUretimId { get; set; }

        public string AnaUretimNo { get; set; }

        // UI Gösterim amaçlı
        public string OlusanUretimNo { get; set; }
        public string Hata { get; set; }


        /// <summary>
        /// Every string, including the display-only OlusanUretimNo and Hata, starts empty, so a new
        /// row never holds null text.
        /// </summary>
        public IhtiyactanUretimSatiriDTO()
            {
            this.MalzemeKodu = string.Empty;
            this.UretimAciklamasi = string.Empty;
            this.UretimAciklamasi2 = string.Empty;
            this.UretimAciklamasi3 = string.Empty;
            this.UretimAciklamasi4 = string.Empty;
            this.EkAciklama = string.Empty;
            this.CariKod= string.Empty;
            this.CariUnvan= string.Empty;
            this.BelgeNo= string.Empty;
            this.SiparisNo= string.Empty;
            this.MusteriSiparisNumarasi= string.Empty;
            this.DokumanIzlemeNo= string.Empty;
            this.ProjeKodu= string.Empty;
            this.AnaUretimNo= string.Empty;
            this.OlusanUretimNo= string.Empty;
            this.Hata= string.Empty;
            }
        }
    }
