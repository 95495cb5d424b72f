/*
 * Builds one box-or-pallet report and owns it: Baslat finds the box or pallet, fills the header
 * from the parameters and document, and wraps the result in a builder. FisEkle and MiktarEkle then
 * add documents and amount lines in place, merging duplicates and keeping unit totals on each
 * material and on the report as a whole, and Icerir tells whether a given box or pallet id is the
 * reported one. The finished report is read through Rapor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu
{
    public class KoliPaletRaporuOlusturucu
    {
        private readonly KoliPaletRaporuRM _rapor;

        public KoliPaletRaporuRM Rapor => _rapor;

        private KoliPaletRaporuOlusturucu(KoliPaletRaporuRM rapor)
        {
            _rapor = rapor;
        }

        /// <summary>
        /// Throws InvalidOperationException when the box or pallet is missing; ModulAdi,
        /// ERPVeritabani and FisNo, left empty by the two helpers, are overwritten here, while
        /// SiparisNumaralari stays empty.
        /// </summary>
        public static KoliPaletRaporuOlusturucu Baslat(KoliPaletRaporuParametreler parametreler, IFirmaDonem fis, int fisId,  string fisNo, DateTime fisTarihi, IEnumerable<Koli> koliler, IEnumerable<Palet> paletler)
        {
            // Tur is Koli only for a positive KoliId, so a null or zero KoliId searches the
            // pallets by PaletId instead.
            KoliPaletRaporuRM rapor =
                parametreler.Tur == KoliPaletTuru.Koli
                    ? KoliRaporu(parametreler.KoliId, koliler)
                    : PaletRaporu(parametreler.PaletId, paletler);

            rapor.Modul = parametreler.Modul;
            rapor.ModulAdi = parametreler.Modul.ToDisplayString();

            rapor.ERPVeritabani = fis.ERPVeritabani;
            rapor.FirmaNo = fis.FirmaNo;
            rapor.DonemNo = fis.DonemNo;

            rapor.FisId = fisId;
            rapor.FisNo = fisNo;
            rapor.FisTarihi = fisTarihi;

            return new KoliPaletRaporuOlusturucu(rapor);
        }

        private static KoliPaletRaporuRM KoliRaporu(int? koliId, IEnumerable<Koli> koliler)
        {
            // Throws if the id is null or no box in the given list matches it. The list holds a
            // null for each tracking entry without a box; those are passed over.
            Koli koli = koliler.FirstOrDefault(x => x?.Id == koliId);
            if (koli == null)
            {
                throw new InvalidOperationException($"Koli bulunamadı. Id: {koliId}");
            }

            return new KoliPaletRaporuRM
            {
                Tur = KoliPaletTuru.Koli,
                TurAdi = KoliPaletTuru.Koli.ToDisplayString(),
                Id = koli.Id,
                Numara = koli.Numara,
                Kapandi = koli.Kapandi,
                OlusturmaTarihi = koli.OlusturmaTarihi,
                CariId = koli.CariId,
                CariKod = koli.CariKod,
                CariUnvan = koli.CariUnvan,
                SiparisNumaralari = string.Empty,
                ModulAdi = string.Empty,
                ERPVeritabani = string.Empty,
                FisNo = string.Empty,
            };
        }

        private static KoliPaletRaporuRM PaletRaporu(int? paletId, IEnumerable<Palet> paletler)
        {
            Palet palet = paletler.FirstOrDefault(x => x?.Id == paletId);
            if (palet == null)
            {
                throw new InvalidOperationException($"Palet bulunamadı. Id: {paletId}");
            }

            return new KoliPaletRaporuRM
            {
                Tur = KoliPaletTuru.Palet,
                TurAdi = KoliPaletTuru.Palet.ToDisplayString(),
                Id = palet.Id,
                Numara = palet.Numara,
                Kapandi = palet.Kapandi,
                OlusturmaTarihi = palet.OlusturmaTarihi,
                CariId = palet.CariId,
                CariKod = palet.CariKod,
                CariUnvan = palet.CariUnvan,
                SiparisNumaralari = string.Empty,
                ModulAdi = string.Empty,
                ERPVeritabani = string.Empty,
                FisNo = string.Empty,
            };
        }

        /// <summary>
        /// Only the id of the report's own kind is compared; for a box report the paletId argument
        /// is ignored, and the reverse for a pallet report.
        /// </summary>
        public bool Icerir(int? koliId, int? paletId)
        {
            if (_rapor.Tur == KoliPaletTuru.Koli)
            {
                return koliId == _rapor.Id;
            }

            return paletId == _rapor.Id;
        }

        /// <summary>
        /// Keeps the first document per FisId; a later one with the same id is dropped even if its
        /// other fields differ.
        /// </summary>
        public void FisEkle(KoliPaletRaporuFisRM fis)
        {
            if (_rapor.Fisler.Any(x => x.FisId == fis.FisId))
            {
                return;
            }

            _rapor.Fisler.Add(fis);
        }

        /// <summary>
        /// Merges on MalzemeId plus VaryantId: the first material object with a key is stored, and
        /// later ones only contribute their amount line. Each line counts in both the material's
        /// and the report's unit totals, and ToplamMalzemeSayisi is reset to the number of distinct
        /// materials.
        /// </summary>
        public void MiktarEkle(KoliPaletRaporuMalzemeRM malzeme, KoliPaletRaporuMiktarRM miktar)
        {
            KoliPaletRaporuMalzemeRM kayitliMalzeme = _rapor.Malzemeler.FirstOrDefault(x => x.MalzemeId == malzeme.MalzemeId && x.VaryantId == malzeme.VaryantId);

            if (kayitliMalzeme == null)
            {
                kayitliMalzeme = malzeme;
                _rapor.Malzemeler.Add(kayitliMalzeme);
            }

            kayitliMalzeme.Miktarlar.Add(miktar);

            BirimMiktariEkle(kayitliMalzeme.Birimler, miktar);
            BirimMiktariEkle(_rapor.Birimler, miktar);

            _rapor.ToplamMalzemeSayisi = _rapor.Malzemeler.Count;
        }

        /// <summary>
        /// Finds or creates the total for the line's BirimId, keeping the first BirimKodu seen, and
        /// adds the raw Miktar: lines of 2 and 4 in one unit leave 6, while a line in another unit
        /// starts its own entry.
        /// </summary>
        private static void BirimMiktariEkle(List<KoliPaletRaporuBirimRM> birimler, KoliPaletRaporuMiktarRM miktar)
        {
            KoliPaletRaporuBirimRM kayit = birimler.FirstOrDefault(x => x.BirimId == miktar.BirimId);

            if (kayit == null)
            {
                kayit = new KoliPaletRaporuBirimRM
                {
                    BirimId = miktar.BirimId,
                    BirimKodu = miktar.BirimKodu,
                };

                birimler.Add(kayit);
            }

            kayit.Miktar += miktar.Miktar;
        }
    }
}
