/*
 * Short-backed ERP permission scope levels: company (1), workplace (2), warehouse (3); the
 * declared type name is ERPYetkiTuru.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum ERPYetkiTuru : short
    {
        [Display(Name = "Firma")]
        Firma = 1,
        [Display(Name = "İşyeri")]
        Isyeri = 2,
        [Display(Name = "Ambar")]
        Ambar = 3,
    }

}
