using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Üretim dilimleme plan tablosunu temsil eder.
    /// </summary>
    [Table("UretimDilimlemePlanlari")]
    public class UretimDilimlemePlani
    {
        /// <summary>
        /// Id
        /// </summary>
        [Column("Id")]
        public Int32 Id { get; set; }

        /// <summary>
        /// Üretim Referans
        /// </summary>
        [Column("UretimRef")]
        public Int32 UretimId { get; set; }

        /// <summary>
        /// Bobin En
        /// </summary>
        [Column("BobinEni")]
        public Double BobinEni { get; set; }

        /// <summary>
        /// Bobin Uzunlugu
        /// </summary>
        [Column("BobinUzunlugu")]
        public Double BobinUzunlugu { get; set; }

        /// <summary>
        /// Bıçak Payı
        /// </summary>
        [Column("BicakPayiCm")]
        public Double BicakPayiCm { get; set; }

        /// <summary>
        /// Kenar Fire Genişliği
        /// </summary>
        [Column("KenarFireGenisligiCm")]
        public Double KenarFireGenisligiCm { get; set; }

        /// <summary>
        /// Kenar Fire Uzunluğu
        /// </summary>
        [Column("KenarFireUzunlugu")]
        public Double KenarFireUzunlugu { get; set; }

        /// <summary>
        /// Hat Hızı
        /// </summary>
        [Column("HatHizi")]
        public Double HatHizi { get; set; }

        /// <summary>
        /// Makine Referans
        /// </summary>
        [Column("MakineRef")]
        public Int32 MakineId { get; set; }

        /// <summary>
        /// Hazırlık Süresi
        /// </summary>
        [Column("HazirlikSuresi")]
        public Double HazirlikSuresi { get; set; }

        /// <summary>
        /// Bıçak Ayar Süresi
        /// </summary>
        [Column("BicakAyarSuresi")]
        public Double BicakAyarSuresi { get; set; }

        /// <summary>
        /// Bobin Değişim Süresi
        /// </summary>
        [Column("BobinDegisimSuresi")]
        public Double BobinDegisimSuresi { get; set; }

        /// <summary>
        /// EK süre
        /// </summary>
        [Column("EkSure")]
        public Double EkSure { get; set; }

        /// <summary>
        /// Planlamanın Başlangıç Tarihi
        /// </summary>
        [Column("BaslangicTarihi")]
        public DateTime BaslangicTarihi { get; set; }

        /// <summary>
        /// Plan Manuel Almmış mı?
        /// </summary>
        [Column("ManuelPlan")]
        public Boolean ManuelPlan { get; set; }

        /// <summary>
        /// Sıra Manuel Almmış mı?
        /// </summary>
        [Column("SiraManuel")]
        public Boolean SiraManuel { get; set; }

        /// <summary>
        /// Planı Oluşturanın Id'si
        /// </summary>
        [Column("KaydedenRef")]
        public Int32 KaydedenId { get; set; }

        /// <summary>
        /// Planın Kayıt Tarihi
        /// </summary>
        [Column("KayitTarihi")]
        public DateTime KayitTarihi { get; set; }

        /// <summary>
        /// Bu sınıfa bağlı olan bobinleri içerir.
        /// </summary>
        public List<UretimDilimlemeBobini> Bobinler { get; set; }

        /// <summary>
        /// Bobinler starts as an empty list so coils can be added to a new plan straight away. Each
        /// coil links back to its plan through PlanId, and that foreign key is kept separately from
        /// this collection.
        /// </summary>
        public UretimDilimlemePlani()
        {
            // A plan with no coils is represented by an empty list, not null, on a freshly built
            // instance.
            Bobinler = new List<UretimDilimlemeBobini>();
        }
    }
}
