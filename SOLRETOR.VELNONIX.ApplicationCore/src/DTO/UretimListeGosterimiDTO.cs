namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    /// <summary>
    /// Display preferences of the production list: sort order and how many rows to show.
    /// </summary>
    public class UretimListeGosterimiDTO
    {
        public bool SonKayittanIlkKayda { get; set; }

        public int KayitSayisi { get; set; }
    }
}
