/*
 * Flat report model for one MalKabul document: header identity and status, ERP waybill link,
 * party, workplace and warehouse, local and foreign-currency totals, driver and carrier, six
 * general descriptions, plan and group codes, ten KareBarkod strings and the list of document
 * lines.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalKabulBarkodRaporu
{
    public class MalKabulBarkodRaporuRM
    {
        /// <summary>
        /// Satirlar is created here rather than by callers, so an object initializer can leave it
        /// out and lines can be added at once.
        /// </summary>
        public MalKabulBarkodRaporuRM()
        {
            Satirlar = new List<MalKabulBarkodRaporuFisSatiriRM>();
        }

        public int Id { get; set; }
        /// <summary>
        /// Required members: the compiler rejects any object initializer that leaves one of them
        /// unset.
        /// </summary>
        public required string ERPVeritabani { get; set; }
        public short FirmaNo { get; set; }
        public short DonemNo { get; set; }
        public MalKabulFisiDurumu Durum { get; set; }
        public bool ERPFisiIslendi { get; set; }
        public int? IrsaliyeERPId { get; set; }
        /// <summary>
        /// ERPIrsaliyeNo is required while IrsaliyeERPId may be null, so the number string is
        /// present even when no ERP id is linked.
        /// </summary>
        public required string ERPIrsaliyeNo { get; set; }
        public bool EIrsaliye { get; set; }

        public DateTime FisTarihi { get; set; }
        public required string FisNo { get; set; }
        public required string BelgeNo { get; set; }
        public required string Aciklama { get; set; }
        public required string OzelKod { get; set; }
        public int CariId { get; set; }
        public required string CariKod { get; set; }
        public required string CariUnvan { get; set; }
        public short IsyeriNo { get; set; }
        public required string IsyeriAdi { get; set; }
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public bool KdvDahil { get; set; }
        public DovizTuruGenel DovizTuruGenel { get; set; }
        public DovizTuruSatirlar DovizTuruSatirlar { get; set; }
        public DovizTuru DovizTuru { get; set; }
        public double DovizKuru { get; set; }
        /// <summary>
        /// Each local total is paired with a Doviz counterpart except ToplamEkIndirim, which has
        /// none.
        /// </summary>
        public double BrutTutar { get; set; }
        public double ToplamIndirim { get; set; }
        public double ToplamEkIndirim { get; set; }
        public double ToplamKdv { get; set; }
        public double NetTutar { get; set; }
        public double BrutTutarDoviz { get; set; }
        public double ToplamIndirimDoviz { get; set; }
        public double ToplamKdvDoviz { get; set; }
        public double NetTutarDoviz { get; set; }

        public int? SurucuId { get; set; }
        public required string SurucuTCNo { get; set; }
        public required string SurucuAd { get; set; }
        public required string SurucuSoyad { get; set; }
        public required string Plaka { get; set; }
        public required string DorseNo { get; set; }

        public int? TasiyiciId { get; set; }
        public required string TasiyiciKodu { get; set; }

        public MalKabulFisiIslem Islem { get; set; }
        public required string GenelAciklama1 { get; set; }
        public required string GenelAciklama2 { get; set; }
        public required string GenelAciklama3 { get; set; }
        public required string GenelAciklama4 { get; set; }
        public required string GenelAciklama5 { get; set; }
        public required string GenelAciklama6 { get; set; }

        /// <summary>
        /// The nullable ids here and for the sales person pair with required code strings, which
        /// are present even when the id is null.
        /// </summary>
        public int? OdemeTahsilatPlaniId { get; set; }
        public required string OdemeTahsilatPlaniKodu { get; set; }

        public required string TicariIslemGrubuKodu { get; set; }

        public int? SatisElemaniId { get; set; }
        public required string SatisElemaniKodu { get; set; }

        /// <summary>
        /// Unlike the required strings, the ten KareBarkod fields have no initializer and are not
        /// required, so they stay null unless set.
        /// </summary>
        public string KareBarkod1 { get; set; }
        public string KareBarkod2 { get; set; }
        public string KareBarkod3 { get; set; }
        public string KareBarkod4 { get; set; }
        public string KareBarkod5 { get; set; }
        public string KareBarkod6 { get; set; }
        public string KareBarkod7 { get; set; }
        public string KareBarkod8 { get; set; }
        public string KareBarkod9 { get; set; }
        public string KareBarkod10 { get; set; }

        public List<MalKabulBarkodRaporuFisSatiriRM> Satirlar { get; set; }
    }
}
