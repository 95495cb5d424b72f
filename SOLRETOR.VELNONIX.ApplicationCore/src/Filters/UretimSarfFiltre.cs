/*
 * Narrows a queryable of UretimSarf rows by whichever criteria are set, adding one Where per
 * criterion so all set criteria must hold together. The query stays deferred until the caller
 * enumerates it. The date, status, ERP and project criteria read through the Uretim navigation,
 * while Ambar is matched on the row itself.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.ApplicationCore.Filters
{
    public class UretimSarfFiltre
    {
        public int? Id { get; set; }

        public SarfTuru? Tur { get; set; }

        public List<int> Idler { get; set; }

        public int? UretimId { get; set; }

        public List<int> UretimIdler { get; set; }

        public DateTime? UretimKayitTarihiIlk { get; set; }

        public DateTime? UretimKayitTarihiSon { get; set; }

        public DateTime? UretimBaslangicTarihiIlk { get; set; }

        public DateTime? UretimBaslangicTarihiSon { get; set; }

        public DateTime? UretimBitisTarihiIlk { get; set; }

        public DateTime? UretimBitisTarihiSon { get; set; }

        public DateTime? UretimTerminTarihiIlk { get; set; }

        public DateTime? UretimTerminTarihiSon { get; set; }

        public List<UretimDurumu> UretimDurumlari { get; set; }

        public bool? ERPFisiIslendi { get; set; }

        public short? AmbarNo { get; set; }

        public string ProjeKodu { get; set; }

        public bool? UretimiDahilEt { get; set; }

        /// <summary>
        /// Empty lists mean no restriction, because Uygula skips a list criterion that has no
        /// items.
        /// </summary>
        public UretimSarfFiltre()
        {
            Idler = new List<int>();
            UretimIdler = new List<int>();
            UretimDurumlari = new List<UretimDurumu>();
        }

        public IQueryable<UretimSarf> Uygula(IQueryable<UretimSarf> query)
        {
            // A lifted comparison on a null Id is false, so null, zero and negative values all
            // leave the query unfiltered; UretimId behaves the same way.
            if (Id > 0)
                query = query.Where(x => x.Id == Id);
            if (Tur.HasValue)
                query = query.Where(x => x.Tur == Tur);
            if (Idler.Any())
                query = query.Where(x => Idler.Contains(x.Id));
            if (UretimId > 0)
                query = query.Where(x => x.UretimId == UretimId);
            if (UretimIdler.Any())
                query = query.Where(x => UretimIdler.Contains(x.UretimId));
            // Each Ilk/Son pair is an inclusive range, and either end may be set alone for an open
            // bound: with only Son set, the query keeps rows whose KayitTarihi is on or before it.
            if (UretimKayitTarihiIlk.HasValue)
                query = query.Where(x => x.Uretim.KayitTarihi >= UretimKayitTarihiIlk.Value);
            if (UretimKayitTarihiSon.HasValue)
                query = query.Where(x => x.Uretim.KayitTarihi <= UretimKayitTarihiSon.Value);
            if (UretimBaslangicTarihiIlk.HasValue)
                query = query.Where(x => x.Uretim.BaslangicTarihi >= UretimBaslangicTarihiIlk.Value);
            if (UretimBaslangicTarihiSon.HasValue)
                query = query.Where(x => x.Uretim.BaslangicTarihi <= UretimBaslangicTarihiSon.Value);
            if (UretimBitisTarihiIlk.HasValue)
                query = query.Where(x => x.Uretim.BitisTarihi >= UretimBitisTarihiIlk.Value);
            if (UretimBitisTarihiSon.HasValue)
                query = query.Where(x => x.Uretim.BitisTarihi <= UretimBitisTarihiSon.Value);
            if (UretimTerminTarihiIlk.HasValue)
                query = query.Where(x => x.Uretim.TerminTarihi >= UretimTerminTarihiIlk.Value);
            if (UretimTerminTarihiSon.HasValue)
                query = query.Where(x => x.Uretim.TerminTarihi <= UretimTerminTarihiSon.Value);
            if (UretimDurumlari.Any())
                query = query.Where(x => UretimDurumlari.Contains(x.Uretim.Durum));
            if (ERPFisiIslendi.HasValue)
            {
                // The flag is turned into 1 or 0 before the lambda because the Uretim column is
                // compared as a short; true keeps rows stored as 1 and false keeps rows stored as
                // 0.
                var erpFisiIslendiDeger = (short)(ERPFisiIslendi.Value ? 1 : 0);
                query = query.Where(x => x.Uretim.ERPFisiIslendi == erpFisiIslendiDeger);
            }
            // The "000" format pads to three digits, so AmbarNo 12 gives the prefix "012,". The
            // trailing comma keeps it from matching "0123,". A number with four or more digits is
            // written in full.
            if (AmbarNo.HasValue)
                query = query.Where(x => x.Ambar.StartsWith($"{AmbarNo.Value.ToString("000")},"));
            // Whitespace-only codes are ignored; any other code must match exactly, not partially.
            if (!string.IsNullOrWhiteSpace(ProjeKodu))
                query = query.Where(x => x.Uretim.ProjeKodu == ProjeKodu);
            return query;
        }
    }
}
