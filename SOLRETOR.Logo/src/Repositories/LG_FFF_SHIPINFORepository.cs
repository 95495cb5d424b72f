using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_FFF_SHIPINFO tablosu sorguları ve işlemleri
    /// </summary>
    public class LG_FFF_SHIPINFORepository : FirmRepositoryBase
    {
        public LG_FFF_SHIPINFORepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {

        }

        /// <summary>
        /// Tüm sevkiyat adresleri getirir
        /// </summary>
        /// <returns></returns>
        public List<LG_FFF_SHIPINFO> Listele()
        {
            // Reads the whole shipping address table with no filter and no ordering.
            return
                Select()
                    .From<LG_FFF_SHIPINFO>()
                    .ToList<LG_FFF_SHIPINFO>();
        }

        /// <summary>
        /// Filtrelenen sevkiyat adreslerini getirir
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public SayfaListe<LG_FFF_SHIPINFO> Bul(SevkiyatAdresiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            // The paged search orders by CODE; rows that share the same code may not keep a stable
            // order from one page to the next.
            return
                Select()
                    .From<LG_FFF_SHIPINFO>()
                    .Where(filtre)
                    .OrderBy("CODE")
                    .ToPaginatedList<LG_FFF_SHIPINFO>(filtre);
        }


        /// <summary>
        /// Referans numarasina gore sevkiyat adresi getirir
        /// </summary>
        /// <param name="id">Sevkiyat adresinin referans numarasi</param>
        /// <returns>Sevkiyat adresi</returns>
        public LG_FFF_SHIPINFO IdIleBul(int id)
        {
            Check.Reference(id, nameof(id));

            return
                Select()
                    .From<LG_FFF_SHIPINFO>()
                    .Where($"LOGICALREF = {id}")
                    .FirstOrDefault<LG_FFF_SHIPINFO>();
        }

        /// <summary>
        /// Referans numarasina gore cari hesap adresi listeleri getirir
        /// </summary>
        /// <param name="clientref">Cari kart referansi</param>
        /// <returns>Adres listeleri</returns>
        public List<LG_FFF_SHIPINFO> CariKartIdIleBul(int clientref)
        {
            Check.Reference(clientref, nameof(clientref));

            // Gives back all addresses linked to one customer card, in no fixed order, and an
            // empty list when the customer has none.
            return
                Select()
                    .From<LG_FFF_SHIPINFO>()
                    .Where($"CLIENTREF = {clientref}")                    
                    .ToList<LG_FFF_SHIPINFO>();
        }

        /// <summary>
        /// Sevkiyat adresi ekler
        /// </summary>
        /// <param name="shipinfo"></param>
        public void Ekle(LG_FFF_SHIPINFO shipinfo)
        {
            Check.NotNull(shipinfo, nameof(shipinfo));
            
            // Unlike the stock line insert, nothing here is derived before the row is inserted.
            Insert(shipinfo);
        }

        /// <summary>
        /// Sevkiyat adresi günceller
        /// </summary>
        /// <param name="shipinfo"></param>
        public void Guncelle(LG_FFF_SHIPINFO shipinfo)
        {
            Check.NotNull(shipinfo, nameof(shipinfo));
            // An update must refer to an existing row through a valid LOGICALREF; the number of
            // rows affected is thrown away.
            Check.Reference(shipinfo.LOGICALREF, nameof(shipinfo.LOGICALREF));

            Update(shipinfo);
        }
    }
}
