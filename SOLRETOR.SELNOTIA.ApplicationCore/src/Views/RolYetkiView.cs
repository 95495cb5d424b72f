using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    /// <summary>
    /// One operation and whether a role has permission for it.
    /// </summary>
    public class RolYetkiView
    {
        /// <summary>
        /// İşlem türü
        /// </summary>
        public KullaniciIslemTuru Islem { get; set; }

        /// <summary>
        /// İşlemin adı
        /// </summary>
        public string Ad { get; set; }

        /// <summary>
        /// İşlemin grubu
        /// </summary>
        public string Grup { get; set; }

        /// <summary>
        /// Sıra numarası
        /// </summary>
        public int SiraNo { get; set; }

        /// <summary>
        /// İşlemin yetkisi var mı?
        /// </summary>
        public bool YetkisiVar { get; set; }

        /// <summary>
        /// String fields start empty, never null.
        /// </summary>
        public RolYetkiView()
        {
            Ad = string.Empty;
            Grup = string.Empty;
        }
    }
}
