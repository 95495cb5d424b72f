using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.Infrastructure
{
    /// <summary>
    /// A finished-goods quantity reported on a started work order (api: Sevkler/Onay/Mamul). SevkTuru
    /// must be Operasyon (on to the next operation) or Uretim (into stock). BolumId, OperatorNo and
    /// MakineId are optional; 0 or null means none. UrunBazliTakipNo is the Id of the earlier
    /// movement a per-product-tracked piece continues from.
    /// </summary>
    public class IsEmriMamulSevkKaydetDTO
    {
        public int UretimMamulId { get; set; }
        public ParcaliUretimSevkTuru SevkTuru { get; set; }
        public DateTime Tarih { get; set; } = DateTime.Now;
        public double Miktar { get; set; }
        /// <summary>
        /// The same quantity in the product's main unit.
        /// </summary>
        public double AnaBirimMiktar { get; set; }
        public string Aciklama { get; set; }
        public int? BolumId { get; set; }
        public int? OperatorNo { get; set; }
        public int? MakineId { get; set; }
        public int? UrunBazliTakipNo { get; set; }
    }

    /// <summary>
    /// A consumption, scrap or usage quantity reported on a started work order (api:
    /// Sevkler/Onay/Sarf|Fire|Tuketim); the kind comes from the route, not from this object.
    /// </summary>
    public class IsEmriSarfSevkKaydetDTO
    {
        public int UretimSarfId { get; set; }
        public DateTime Tarih { get; set; } = DateTime.Now;
        public double Miktar { get; set; }
        public double AnaBirimMiktar { get; set; }
        public string Aciklama { get; set; }
        public int? BolumId { get; set; }
        public int? OperatorNo { get; set; }
        public int? MakineId { get; set; }
    }

    /// <summary>
    /// A rejected finished-goods quantity on a started work order (api: Sevkler/Ret), with the reason
    /// (Gerekce) and the value chosen for it (GerekceDeger).
    /// </summary>
    public class IsEmriMamulRetKaydetDTO
    {
        public int UretimMamulId { get; set; }
        public DateTime Tarih { get; set; } = DateTime.Now;
        public double Miktar { get; set; }
        public double AnaBirimMiktar { get; set; }
        public ParcaliUretimRetTuru RetTur { get; set; }
        public string Gerekce { get; set; }
        public string GerekceDeger { get; set; }
        public string Aciklama { get; set; }
        public int? BolumId { get; set; }
        public int? OperatorNo { get; set; }
        public int? MakineId { get; set; }
    }
}
