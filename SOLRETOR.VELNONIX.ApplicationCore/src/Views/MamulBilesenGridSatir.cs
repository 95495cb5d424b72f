/*
 * Flattens a product component into one grid row, built from either a recipe component or a
 * production component. The two From overloads copy the same fields, except that only the
 * production overload copies UstBilesenId, so rows built from a recipe always have a null
 * UstBilesenId. Neither overload sets the label design name, default design name, barcode template
 * id and name, barcode type, or stock code and name. Those keep their empty or null defaults until
 * a caller fills them.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class MamulBilesenGridSatir
    {
        public int Id { get; set; }

        public int? UstBilesenId { get; set; }

        public int? MamulBilesenId { get; set; }

        public string BilesenKodu { get; set; }

        public string BilesenAdi { get; set; }

        public string Barkod { get; set; }

        public MamulBilesenTipi? BilesenTuru { get; set; }

        public EtiketTasarimTuru? EtiketTasarimTuru { get; set; }

        public int? EtiketTasarimId { get; set; }

        public string EtiketTasarimAdi { get; set; }

        public string VarsayilanTasarimAdi { get; set; }

        public int? BarkodSablonuId { get; set; }

        public string BarkodSablonuAdi { get; set; }

        public BarkodTuru? BarkodTuru { get; set; }

        public string PozNo { get; set; }

        public int? SiraNo { get; set; }

        public int IsSira { get; set; }

        public double Miktar { get; set; }

        public string Birim { get; set; }

        public double? En { get; set; }

        public double? Boy { get; set; }

        public int? StokId { get; set; }

        public string StokKodu { get; set; }

        public string StokAdi { get; set; }

        public int? PaketId { get; set; }

        /// <summary>
        /// Strings start empty, but From can still overwrite some of them with null when the source
        /// field is null. This happens because the object initializer runs after this constructor.
        /// </summary>
        public MamulBilesenGridSatir()
        {
            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
            Barkod = string.Empty;
            EtiketTasarimAdi = string.Empty;
            VarsayilanTasarimAdi = string.Empty;
            BarkodSablonuAdi = string.Empty;
            PozNo = string.Empty;
            Birim = string.Empty;
            StokKodu = string.Empty;
            StokAdi = string.Empty;
        }

        /// <summary>
        /// kaynak must not be null, because its members are read directly and a null source throws
        /// NullReferenceException. Ids, texts, type, label design, position, order, quantity, unit,
        /// size, and stock and package ids are copied one to one, while UstBilesenId is left null.
        /// </summary>
        public static MamulBilesenGridSatir From(ReceteMamulBilesen kaynak)
        {
            return new MamulBilesenGridSatir
            {
                Id = kaynak.Id,
                MamulBilesenId = kaynak.MamulBilesenId,
                BilesenKodu = kaynak.BilesenKodu,
                BilesenAdi = kaynak.BilesenAdi,
                Barkod = kaynak.Barkod,
                BilesenTuru = kaynak.BilesenTuru,
                EtiketTasarimTuru = kaynak.EtiketTasarimTuru,
                EtiketTasarimId = kaynak.EtiketTasarimId,
                PozNo = kaynak.PozNo,
                SiraNo = kaynak.SiraNo,
                IsSira = kaynak.IsSira,
                Miktar = kaynak.Miktar,
                Birim = kaynak.Birim,
                En = kaynak.En,
                Boy = kaynak.Boy,
                StokId = kaynak.StokId,
                PaketId = kaynak.PaketId
            };
        }

        /// <summary>
        /// Same copy as the recipe overload, with UstBilesenId added. When a field is added to the
        /// row, both overloads need the same change, or grids built from the two sources will show
        /// different columns filled. A null kaynak throws NullReferenceException here too.
        /// </summary>
        public static MamulBilesenGridSatir From(UretimMamulBilesen kaynak)
        {
            return new MamulBilesenGridSatir
            {
                Id = kaynak.Id,
                UstBilesenId = kaynak.UstBilesenId,
                MamulBilesenId = kaynak.MamulBilesenId,
                BilesenKodu = kaynak.BilesenKodu,
                BilesenAdi = kaynak.BilesenAdi,
                Barkod = kaynak.Barkod,
                BilesenTuru = kaynak.BilesenTuru,
                EtiketTasarimTuru = kaynak.EtiketTasarimTuru,
                EtiketTasarimId = kaynak.EtiketTasarimId,
                PozNo = kaynak.PozNo,
                SiraNo = kaynak.SiraNo,
                IsSira = kaynak.IsSira,
                Miktar = kaynak.Miktar,
                Birim = kaynak.Birim,
                En = kaynak.En,
                Boy = kaynak.Boy,
                StokId = kaynak.StokId,
                PaketId = kaynak.PaketId
            };
        }
    }
}
