/*
 * Expands dated demands through their recipes into material and expense requirement rows,
 * subtracting available stock and opening semi-finished materials level by level. Hesapla turns
 * each demand into a root node in a queue and then drains it breadth-first, so every first-level
 * line of every demand is computed before any second-level line. One stock dictionary is shared by
 * the whole run, so earlier-processed lines consume stock before later ones. Recipe choice goes
 * through Adaylar and ReceteSec, which report unresolved multi-recipe choices in the result
 * instead of guessing. Birlestir can then collapse the rows into one per material, variant and
 * unit, summing quantities and keeping only shared attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Utils
{
    // MRP ihtiyaç hesaplama motoru. Reçete ve stok verileri IMrpVeriKaynagi üzerinden alınır.
    public static class MrpHesaplayici
    {
        /// <summary>
        /// Upper depth bound used when the depth setting is not one of the three fixed levels; it
        /// also limits how far a long non-cyclic chain can be opened.
        /// </summary>
        public const int AzamiKademe = 50;
        /// <summary>
        /// Quantities at or below this are treated as zero when filtering demands, skipping lines
        /// and deciding whether anything is left to produce.
        /// </summary>
        private const double Epsilon = 1e-9;

        /// <summary>
        /// Throws ArgumentNullException for any null argument; null demands and demands with
        /// quantity at or below Epsilon are skipped silently.
        /// </summary>
        public static MrpSonucuDTO Hesapla(IEnumerable<MrpTalebiDTO> talepler, MrpHesaplamaAyarlariDTO ayarlar,
            IMrpVeriKaynagi kaynak)
        {
            if (talepler == null) throw new ArgumentNullException("talepler");
            if (ayarlar == null) throw new ArgumentNullException("ayarlar");
            if (kaynak == null) throw new ArgumentNullException("kaynak");

            var sonuc = new MrpSonucuDTO();
            var stok = new Dictionary<string, double>();
            int enDerinKademe = EnDerinKademe(ayarlar.Kademe);
            var dugumler = new Queue<Dugum>();

            // Dated demands come first in ascending due date, undated ones last, and ties keep
            // their input order; because stock is shared, this order decides which demand gets
            // stock first.
            foreach (var talep in talepler.Where(x => x != null && x.Miktar > Epsilon)
                                          .Select((x, i) => new { Talep = x, Sira = i })
                                          .OrderBy(x => !x.Talep.TerminTarihi.HasValue ? 1 : 0)
                                          .ThenBy(x => x.Talep.TerminTarihi)
                                          .ThenBy(x => x.Sira)
                                          .Select(x => x.Talep))
            {
                // Stoğa üretim talebi zaten açılmış üretim ağacının basamağı olarak
                // gelebilir; seçimi yeniden sormayıp aynı ürünün asıl reçetesini açmak
                // çift sayma üretirdi.
                MrpRecetesi recete = talep.HazirRecete ??
                    (talep.ReceteId > 0 ? kaynak.ReceteBul(talep.ReceteId)
                        : ReceteSec(talep.MalzemeId, talep.MalzemeKodu, talep.MalzemeAciklamasi,
                                    talep.VaryantKodu, ayarlar, kaynak, sonuc));
                // A null recipe here can also mean a pending choice was recorded or an explicit
                // "no selection" was stored, so the warning is limited to the cases where no
                // recipe exists at all.
                if (recete == null)
                {
                    if (talep.ReceteId > 0 || kaynak.MalzemeninReceteleri(talep.MalzemeId).Count == 0)
                        sonuc.Uyarilar.Add(talep.MalzemeKodu + " için aktif reçete bulunamadı (" + TalepAdi(talep) + ").");
                    continue;
                }
                // The demand quantity is scaled against this product line's quantity, so a recipe
                // without a matching product line cannot be sized.
                var mamul = MamulSatiri(recete, talep.MalzemeId, talep.VaryantKodu);
                if (mamul == null || mamul.Miktar <= Epsilon)
                {
                    sonuc.Uyarilar.Add(recete.ReceteKodu + " reçetesinde " + talep.MalzemeKodu
                        + " mamul miktarı tanımlı değil (" + TalepAdi(talep) + ").");
                    continue;
                }

                // Example: demand 10 in a unit with multipliers 1 and 12, product line in base
                // unit with 2 per batch gives 120 base units and Oran 60.
                double talepAnaMiktar = BirimCevir(talep.Miktar, talep.Carpan1, talep.Carpan2, mamul.Carpan1, mamul.Carpan2);
                dugumler.Enqueue(new Dugum
                {
                    Recete = recete,
                    Oran = talepAnaMiktar / mamul.Miktar,
                    Kademe = 1,
                    Talep = talep,
                    Yol = new HashSet<int>(new[] { talep.MalzemeId }),
                    UstMalzemeKodu = talep.MalzemeKodu
                });
            }

            while (dugumler.Count > 0)
            {
                var dugum = dugumler.Dequeue();
                // Only material and expense lines are exploded; within a recipe they are processed
                // in sequence number, then id order.
                foreach (var sarf in dugum.Recete.Sarflar
                    .Where(x => x.Tur == SarfTuru.Malzeme || x.Tur == SarfTuru.Masraf)
                    .OrderBy(x => x.SiraNo).ThenBy(x => x.Id))
                {
                    // Oran is the batch count for this node, so a line of 3 per batch at Oran 5
                    // needs 15.
                    double brut = sarf.Miktar * dugum.Oran;
                    if (brut <= Epsilon) continue;
                    var satir = SatirOlustur(sarf, dugum, brut);
                    sonuc.Satirlar.Add(satir);
                    // Expense lines are reported with gross, net and operation quantity all equal
                    // to gross; they never touch stock or expand further.
                    if (sarf.Tur != SarfTuru.Malzeme)
                        continue;

                    // Malzeme kartı bazen "yarı mamul" olarak işaretli kalabiliyor;
                    // gerçek sinyal o malzemenin üretim reçetesidir.
                    List<MrpRecetesi> adaylar = Adaylar(kaynak, sarf.SarfERPId, sarf.VaryantKodu);
                    // A material counts as semi-finished only when it has at least one production
                    // recipe, whatever its card says.
                    satir.YariMamulMu = adaylar.Count > 0;

                    if (ayarlar.StokDusme != MrpStokDusmeTuru.Yok)
                    {
                        // Stock is held in base units, so the gross amount is converted in,
                        // consumed, and converted back; Math.Min keeps rounding from reporting
                        // more than the gross need.
                        double stokAnaMiktar = AnaBirime(brut, sarf.Carpan1, sarf.Carpan2);
                        double tuketilen = StokTuket(stok, kaynak, sarf.SarfERPId,
                            StokAmbarlari(ayarlar, satir.AmbarNo), stokAnaMiktar);
                        satir.StoktanKarsilanan = Math.Min(brut, AnaBirimden(tuketilen, sarf.Carpan1, sarf.Carpan2));
                    }

                    // Net is what remains to be bought or produced after stock; it is also the
                    // starting operation quantity.
                    satir.NetMiktar = Math.Max(0, brut - satir.StoktanKarsilanan);
                    satir.IslemMiktari = satir.NetMiktar;
                    if (!satir.YariMamulMu)
                        continue;

                    // Expansion happens only when something is left after stock and the node is
                    // shallower than the configured depth, so with depth 1 only direct
                    // requirements of the demanded products are listed.
                    bool secimAc = satir.NetMiktar > Epsilon && dugum.Kademe < enDerinKademe;
                    // Passing a null result when not expanding stops a recipe choice from being
                    // requested for a branch that will not be opened, while a single or
                    // preselected recipe is still recorded on the row.
                    var uretimRecetesi = ReceteSec(sarf.SarfERPId, sarf.SarfKodu, sarf.SarfAciklamasi,
                        sarf.VaryantKodu, ayarlar, kaynak, secimAc ? sonuc : null, adaylar);
                    if (uretimRecetesi == null)
                        continue;

                    var uretimMamul = MamulSatiri(uretimRecetesi, sarf.SarfERPId, sarf.VaryantKodu);
                    satir.UretimReceteId = uretimRecetesi.ReceteId;
                    satir.UretimReceteKodu = uretimRecetesi.ReceteKodu;
                    // Factor from the consumption line's unit to the production recipe's product
                    // unit; 1 when the recipe has no product line for this material.
                    satir.UretimBirimOrani = uretimMamul == null ? 1 : BirimCevir(1, sarf.Carpan1, sarf.Carpan2, uretimMamul.Carpan1, uretimMamul.Carpan2);

                    if (!secimAc)
                        continue;
                    // Yol holds the material ids from the root down to this node, so the check
                    // catches a material reappearing under itself but not the same material in a
                    // sibling branch.
                    if (dugum.Yol.Contains(sarf.SarfERPId))
                    {
                        // A -> B -> A (veya varyant döngüsü) sonsuz genişlemez; aynı
                        // yolda tekrar açılmaz, uyarıyla raporlanır.
                        sonuc.Uyarilar.Add(sarf.SarfKodu + " kendi reçete ağacında tekrar kullanılıyor (döngüsel reçete); "
                            + dugum.UstMalzemeKodu + " altında açılmadı.");
                        continue;
                    }
                    if (uretimMamul == null || uretimMamul.Miktar <= Epsilon)
                    {
                        sonuc.Uyarilar.Add(uretimRecetesi.ReceteKodu + " reçetesinde " + sarf.SarfKodu
                            + " mamul miktarı tanımlı değil; açılmadı.");
                        continue;
                    }

                    // Example: net 15 with unit ratio 1 against a recipe producing 5 per batch
                    // gives a child Oran of 3.
                    double alt = satir.NetMiktar * satir.UretimBirimOrani;
                    dugumler.Enqueue(new Dugum
                    {
                        Recete = uretimRecetesi,
                        Oran = alt / uretimMamul.Miktar,
                        Kademe = dugum.Kademe + 1,
                        Talep = dugum.Talep,
                        Yol = new HashSet<int>(dugum.Yol) { sarf.SarfERPId },
                        UstMalzemeKodu = sarf.SarfKodu
                    });
                }
            }

            return sonuc;
        }

        /// <summary>
        /// Rows are grouped by type, material, variant and unit id; rows differing only in order,
        /// customer or recipe end up in the same merged row.
        /// </summary>
        public static List<MrpSatiriDTO> Birlestir(IEnumerable<MrpSatiriDTO> satirlar)
        {
            if (satirlar == null) throw new ArgumentNullException("satirlar");
            return satirlar.GroupBy(x => new { x.Tur, x.MalzemeId, x.VaryantKodu, x.BirimId })
                .Select(x => BirlesikSatir(x.ToList()))
                .ToList();
        }

        /// <summary>
        /// Each semicolon-separated entry is parsed with AmbarNoAyristir; unparsable and negative
        /// entries are dropped and duplicates removed, so "1,A;x;1" yields [1].
        /// </summary>
        public static List<short> AmbarNolariniAyristir(string ayar)
        {
            if (string.IsNullOrWhiteSpace(ayar)) return new List<short>();
            return ayar.Split(';').Select(AmbarNoAyristir).Where(x => x >= 0).Distinct().ToList();
        }

        /// <summary>
        /// Only the text before the first comma is parsed, so "3,Main" yields 3; empty or
        /// non-numeric input yields -1, which callers treat as no warehouse.
        /// </summary>
        public static short AmbarNoAyristir(string ambar)
        {
            if (string.IsNullOrWhiteSpace(ambar)) return -1;
            var kod = ambar.Split(',')[0].Trim();
            short no;
            return short.TryParse(kod, out no) ? no : (short)-1;
        }

        /// <summary>
        /// The fixed settings map to 1, 2 or 3 levels; any other value allows expansion up to
        /// AzamiKademe.
        /// </summary>
        private static int EnDerinKademe(MrpOnDegerAyar kademe)
        {
            switch (kademe)
            {
                case MrpOnDegerAyar.SecilenMamulIhtiyaclari: return 1;
                case MrpOnDegerAyar.IkinciKademeMamulIhtiyaclari: return 2;
                case MrpOnDegerAyar.UcuncuKademeMamulIhtiyaclari: return 3;
                default: return AzamiKademe;
            }
        }

        /// <summary>
        /// Builds an unmerged row with gross, net and operation quantity all set to gross; Hesapla
        /// later adjusts net and the stock fields for material lines.
        /// </summary>
        private static MrpSatiriDTO SatirOlustur(ReceteSarf sarf, Dugum dugum, double brut)
        {
            var satir = new MrpSatiriDTO
            {
                Kademe = dugum.Kademe,
                Tur = sarf.Tur,
                MalzemeId = sarf.SarfERPId,
                MalzemeKodu = sarf.SarfKodu ?? string.Empty,
                MalzemeAciklamasi = sarf.SarfAciklamasi ?? string.Empty,
                VaryantKodu = sarf.VaryantKodu ?? string.Empty,
                BirimId = sarf.BirimId,
                BirimSetiId = sarf.BirimSetiId,
                Birim = sarf.Birim ?? string.Empty,
                Carpan1 = sarf.Carpan1,
                Carpan2 = sarf.Carpan2,
                Ambar = sarf.Ambar ?? string.Empty,
                AmbarNo = AmbarNoAyristir(sarf.Ambar),
                ReceteId = dugum.Recete.ReceteId,
                ReceteSarfId = sarf.Id,
                UstMalzemeKodu = dugum.UstMalzemeKodu ?? string.Empty,
                BrutMiktar = brut,
                NetMiktar = brut,
                IslemMiktari = brut,
                SiparisId = dugum.Talep.SiparisId,
                SiparisSatiriId = dugum.Talep.SiparisSatiriId,
                SiparisNo = dugum.Talep.SiparisNo ?? string.Empty,
                CariKodu = dugum.Talep.CariKodu ?? string.Empty,
                CariUnvani = dugum.Talep.CariUnvani ?? string.Empty,
                TerminTarihi = dugum.Talep.TerminTarihi,
                UretimId = dugum.Talep.UretimId,
                KaynakNo = string.IsNullOrEmpty(dugum.Talep.KaynakNo) ? (dugum.Talep.SiparisNo ?? string.Empty) : dugum.Talep.KaynakNo,
                AnaUretimNo = dugum.Talep.AnaUretimNo ?? string.Empty
            };
            // A fresh row lists itself as its only source, so BirlesikSatir can flatten Kaynaklar
            // and merging already merged rows still reaches the original rows.
            satir.Kaynaklar.Add(satir);
            return satir;
        }

        /// <summary>
        /// Quantities are summed, depth takes the minimum and due date the earliest among sources;
        /// order, customer and recipe fields survive only when every source agrees, and the
        /// customer name is kept only with a common customer code.
        /// </summary>
        private static MrpSatiriDTO BirlesikSatir(List<MrpSatiriDTO> satirlar)
        {
            var ilk = satirlar[0];
            var kaynaklar = satirlar.SelectMany(x => x.Kaynaklar).ToList();
            // The customer code is computed once because the customer name below depends on
            // whether it is shared.
            string cari = Ortak(kaynaklar, x => x.CariKodu);
            var sonuc = new MrpSatiriDTO
            {
                Kademe = satirlar.Min(x => x.Kademe),
                Tur = ilk.Tur,
                MalzemeId = ilk.MalzemeId,
                MalzemeKodu = ilk.MalzemeKodu,
                MalzemeAciklamasi = ilk.MalzemeAciklamasi,
                VaryantKodu = ilk.VaryantKodu,
                BirimId = ilk.BirimId,
                BirimSetiId = ilk.BirimSetiId,
                Birim = ilk.Birim,
                Carpan1 = ilk.Carpan1,
                Carpan2 = ilk.Carpan2,
                Ambar = ilk.Ambar,
                AmbarNo = ilk.AmbarNo,
                ReceteId = Ortak(kaynaklar, x => x.ReceteId),
                ReceteSarfId = Ortak(kaynaklar, x => x.ReceteSarfId),
                UstMalzemeKodu = Ortak(kaynaklar, x => x.UstMalzemeKodu),
                YariMamulMu = satirlar.Any(x => x.YariMamulMu),
                UretimReceteId = satirlar.Select(x => x.UretimReceteId).FirstOrDefault(x => x > 0),
                UretimReceteKodu = satirlar.Select(x => x.UretimReceteKodu).FirstOrDefault(x => !string.IsNullOrEmpty(x)) ?? string.Empty,
                UretimBirimOrani = satirlar.Select(x => x.UretimBirimOrani).FirstOrDefault(x => x > 0),
                BrutMiktar = satirlar.Sum(x => x.BrutMiktar),
                StoktanKarsilanan = satirlar.Sum(x => x.StoktanKarsilanan),
                NetMiktar = satirlar.Sum(x => x.NetMiktar),
                IslemMiktari = satirlar.Sum(x => x.IslemMiktari),
                TedarikciId = ilk.TedarikciId,
                TedarikciKodu = ilk.TedarikciKodu,
                TedarikciUnvani = ilk.TedarikciUnvani,
                AmbarStogu = ilk.AmbarStogu,
                MrpAmbarlariStogu = ilk.MrpAmbarlariStogu,
                SiparisId = Ortak(kaynaklar, x => x.SiparisId),
                SiparisSatiriId = Ortak(kaynaklar, x => x.SiparisSatiriId),
                SiparisNo = Ortak(kaynaklar, x => x.SiparisNo),
                CariKodu = cari,
                CariUnvani = string.IsNullOrEmpty(cari) ? string.Empty : ilk.CariUnvani,
                TerminTarihi = kaynaklar.Where(x => x.TerminTarihi.HasValue)
                    .Select(x => x.TerminTarihi).OrderBy(x => x).FirstOrDefault(),
                UretimId = Ortak(kaynaklar, x => x.UretimId),
                KaynakNo = Ortak(kaynaklar, x => x.KaynakNo),
                AnaUretimNo = Ortak(kaynaklar, x => x.AnaUretimNo),
                AcikSatinalmaMiktari = ilk.AcikSatinalmaMiktari,
                AcikTalepMiktari = ilk.AcikTalepMiktari,
                BagliKayitlar = string.Join(", ", satirlar.SelectMany(x => x.BagliKayitlar.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries)).Distinct()),
                Kaynaklar = kaynaklar
            };
            return sonuc;
        }

        /// <summary>
        /// Returns the value when all rows agree and an empty string otherwise, with null counted
        /// as empty; sources "A" and "B" give "", "A" and "A" give "A".
        /// </summary>
        private static string Ortak(List<MrpSatiriDTO> satirlar, Func<MrpSatiriDTO, string> alan)
        {
            var degerler = satirlar.Select(x => alan(x) ?? string.Empty).Distinct().ToList();
            return degerler.Count == 1 ? degerler[0] : string.Empty;
        }

        /// <summary>
        /// Integer variant of the agreement rule: a common value or 0.
        /// </summary>
        private static int Ortak(List<MrpSatiriDTO> satirlar, Func<MrpSatiriDTO, int> alan)
        {
            var degerler = satirlar.Select(alan).Distinct().ToList();
            return degerler.Count == 1 ? degerler[0] : 0;
        }

        /// <summary>
        /// With a variant, recipes producing exactly that variant of the material are preferred; if
        /// none do, every recipe of the material is returned.
        /// </summary>
        private static List<MrpRecetesi> Adaylar(IMrpVeriKaynagi kaynak, int malzemeId, string varyantKodu)
        {
            var hepsi = kaynak.MalzemeninReceteleri(malzemeId) ?? new List<MrpRecetesi>();
            if (string.IsNullOrEmpty(varyantKodu)) return hepsi;
            var uygun = hepsi.Where(x => x.Mamuller.Any(y => y.Tur == MamulTuru.Mamul
                && y.MamulERPId == malzemeId && y.VaryantKodu == varyantKodu)).ToList();
            return uygun.Count > 0 ? uygun : hepsi;
        }

        /// <summary>
        /// With no candidates returns null, and with exactly one returns it without consulting
        /// stored selections.
        /// </summary>
        private static MrpRecetesi ReceteSec(int malzemeId, string malzemeKodu, string malzemeAciklamasi, string varyantKodu,
            MrpHesaplamaAyarlariDTO ayarlar, IMrpVeriKaynagi kaynak, MrpSonucuDTO sonuc,
            List<MrpRecetesi> adaylar = null)
        {
            adaylar = adaylar ?? Adaylar(kaynak, malzemeId, varyantKodu);
            if (adaylar.Count == 0) return null;
            if (adaylar.Count == 1) return adaylar[0];

            string anahtar = MrpHesaplamaAyarlariDTO.SecimAnahtari(malzemeId, varyantKodu);
            int secilenId;
            // A stored id that is found neither among the candidates nor through ReceteBul falls
            // through and is treated as not yet selected.
            if (ayarlar.ReceteSecimleri.TryGetValue(anahtar, out secilenId))
            {
                if (secilenId <= 0) return null; // açık "seçilmesin" kaydı
                var secilen = adaylar.FirstOrDefault(x => x.ReceteId == secilenId) ?? kaynak.ReceteBul(secilenId);
                if (secilen != null) return secilen;
            }

            // Each selection key is requested at most once per run, however many demands or
            // branches reach the same material.
            if (sonuc != null && sonuc.SecimBekleyenler.All(x => x.Anahtar != anahtar))
            {
                sonuc.SecimBekleyenler.Add(new MrpReceteSecimiDTO
                {
                    MalzemeId = malzemeId,
                    MalzemeKodu = malzemeKodu ?? string.Empty,
                    MalzemeAciklamasi = malzemeAciklamasi ?? string.Empty,
                    VaryantKodu = varyantKodu ?? string.Empty,
                    Adaylar = adaylar
                });
            }
            return null;
        }

        /// <summary>
        /// Prefers the product line matching the variant when one is given, otherwise the first
        /// product line for the material; returns null if the recipe does not produce it.
        /// </summary>
        private static ReceteMamul MamulSatiri(MrpRecetesi recete, int malzemeId, string varyantKodu)
        {
            var adaylar = recete.Mamuller.Where(x => x.Tur == MamulTuru.Mamul && x.MamulERPId == malzemeId).ToList();
            return adaylar.FirstOrDefault(x => !string.IsNullOrEmpty(varyantKodu) && x.VaryantKodu == varyantKodu)
                ?? adaylar.FirstOrDefault();
        }

        /// <summary>
        /// In MRP-warehouse mode the configured warehouses are tried first, followed by the line's
        /// own warehouse if valid and not already listed; in other stock modes only the line's
        /// warehouse is used.
        /// </summary>
        private static List<short> StokAmbarlari(MrpHesaplamaAyarlariDTO ayarlar, short satirAmbarNo)
        {
            var ambarlar = new List<short>();
            if (ayarlar.StokDusme == MrpStokDusmeTuru.MrpAmbarlari) ambarlar.AddRange(ayarlar.MrpAmbarNolari);
            if (satirAmbarNo >= 0 && !ambarlar.Contains(satirAmbarNo)) ambarlar.Add(satirAmbarNo);
            return ambarlar;
        }

        /// <summary>
        /// Each material and warehouse pair is read from the data source once, clamped at zero, and
        /// later draws use the remaining amount kept in the dictionary.
        /// </summary>
        private static double StokTuket(Dictionary<string, double> stok, IMrpVeriKaynagi kaynak, int malzemeId,
            List<short> ambarlar, double ihtiyac)
        {
            double kapanan = 0;
            foreach (short ambar in ambarlar)
            {
                // Example: need 10 with 6 in the first warehouse and 8 in the second takes 6 then
                // 4, leaving 0 and 4 for later lines.
                if (ihtiyac - kapanan <= Epsilon) break;
                string key = malzemeId.ToString() + "|" + ambar.ToString();
                double kalan;
                if (!stok.TryGetValue(key, out kalan)) kalan = Math.Max(0, kaynak.KullanilabilirStok(malzemeId, ambar));
                double kullanilan = Math.Min(kalan, ihtiyac - kapanan);
                stok[key] = kalan - kullanilan;
                kapanan += kullanilan;
            }
            return kapanan;
        }

        private static double BirimCevir(double miktar, double kaynakCarpan1, double kaynakCarpan2,
            double hedefCarpan1, double hedefCarpan2)
        {
            return AnaBirimden(AnaBirime(miktar, kaynakCarpan1, kaynakCarpan2), hedefCarpan1, hedefCarpan2);
        }

        /// <summary>
        /// Converts with carpan2 / carpan1, so 2 units with multipliers 1 and 12 become 24; a
        /// non-positive multiplier leaves the amount unchanged.
        /// </summary>
        private static double AnaBirime(double miktar, double carpan1, double carpan2)
        {
            return carpan1 > 0 && carpan2 > 0 ? miktar * carpan2 / carpan1 : miktar;
        }

        /// <summary>
        /// Inverse of AnaBirime with the same fallback, so converting in and back out returns the
        /// starting amount.
        /// </summary>
        private static double AnaBirimden(double miktar, double carpan1, double carpan2)
        {
            return carpan1 > 0 && carpan2 > 0 ? miktar * carpan1 / carpan2 : miktar;
        }

        private static string TalepAdi(MrpTalebiDTO talep)
        {
            return string.IsNullOrEmpty(talep.SiparisNo) ? "stoğa üretim" : talep.SiparisNo + " siparişi";
        }

        /// <summary>
        /// One recipe to expand: Oran is its batch count, Kademe its depth from the demand, Talep
        /// the root demand copied onto every row, and Yol a per-branch copy of the material path
        /// used for cycle detection.
        /// </summary>
        private class Dugum
        {
            public MrpRecetesi Recete;
            public double Oran;
            public int Kademe;
            public MrpTalebiDTO Talep;
            public HashSet<int> Yol;
            public string UstMalzemeKodu;
        }
    }
}
