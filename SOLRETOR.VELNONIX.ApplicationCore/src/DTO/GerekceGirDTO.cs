/*
 * Carries two flags and two strings, Gerekce and GerekceDeger, with both strings starting empty
 * instead of null.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
    {
    public class GerekceGirDTO
        {
        public bool GerekceTanimliMi { get; set; }
        public bool GirildiMi { get; set; }
        public string Gerekce { get; set; }
        public string GerekceDeger { get; set; }

        public GerekceGirDTO()
            {
            Gerekce = string.Empty;
            GerekceDeger = string.Empty;
            }
        }
    }
