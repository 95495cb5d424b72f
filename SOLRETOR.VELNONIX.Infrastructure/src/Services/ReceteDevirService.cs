/*
 * Copies recipes from one firm number to another in three public steps that share the firm numbers
 * kept in instance fields. AktarilacakReceteKontrol drops recipes whose code already exists in the
 * target. It keeps only those whose mamul and sarf codes all resolve against the target's material
 * and expense lists, and exposes them through DevredilecekReceteleriAl with a text log of every
 * rejection. ReceteleriDevret deep-copies each accepted recipe with its mamul, sarf, route plan,
 * machine and equipment rows into the target, queues a transfer record, saves, and then copies the
 * recipe and mamul property sets. ReceteDokumanlariniDevret re-attaches the original recipes'
 * mamul and sarf documents to the matching target materials, saves, and flags the transfer record.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class ReceteDevirService
    {
        readonly VELNONIXUnitOfWork _velnonix;
        readonly ILogger<ReceteDevirService> _logger;

        /// <summary>
        /// _firmaNo is the source firm and _hedefFirmaNo the target. Both are set by
        /// AktarilacakReceteKontrol and ReceteleriDevret and read by the private helpers and by
        /// ReceteDokumanlariniDevret, which takes no firm numbers of its own. That method is
        /// therefore only correct after one of the other two has run on the same instance.
        /// </summary>
        short _firmaNo, _hedefFirmaNo;
        /// <summary>
        /// Result of the last AktarilacakReceteKontrol call: source recipes that are new to the
        /// target and passed every check; null until that method has run.
        /// </summary>
        List<Recete> _devredilecekReceteler;

        public ReceteDevirService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<ReceteDevirService>();
        }


        /// <summary>
        /// Validates source recipes against the target and returns the log. When nothing is left
        /// after removing recipes already in the target, it throws VELNONIXException carrying that
        /// log instead; the log is empty when the source firm has no recipes at all.
        /// </summary>
        public string AktarilacakReceteKontrol(short firmaNo, short hedefFirmaNo, List<LG_FFF_ITEMS> hedefFirmaMalzemeler,
                                                             List<Masraf> hedefFirmaMasraflar, IProgress<IlerlemeBilgisi> progress)
        {
            _firmaNo = firmaNo;
            _hedefFirmaNo = hedefFirmaNo;

            StringBuilder log = new StringBuilder();

            var kaynakFirmaReceteler = _velnonix.ReceteDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteFiltre());
            var hedefFirmaReceteler = _velnonix.ReceteDb.Bul(_hedefFirmaNo, new ApplicationCore.Filters.ReceteFiltre());

            // The already-transferred filter only runs when both sides have recipes; with an empty
            // target every source recipe goes on to the checks. Codes are compared by the default
            // string comparer, so letter case counts.
            if (kaynakFirmaReceteler.Any() && hedefFirmaReceteler.Any())
            {
                var hedefReceteKodSet = new HashSet<string>
                    (
                        hedefFirmaReceteler.Select(x => x.ReceteKodu)
                    );

                //Kaynak reçetelerden önceden devredilmiş olanları çıkart
                foreach (var recete in kaynakFirmaReceteler.Where(x => hedefReceteKodSet.Contains(x.ReceteKodu)).ToList())
                {
                    log.AppendLine($"[ Reçete ] '{recete.ReceteKodu}' kodlu reçete hedef firmaya önceden aktarılmış.");
                }

                // Reassigning the filtered list also sets the count used by the progress formula
                // below.
                kaynakFirmaReceteler = kaynakFirmaReceteler.Where(x => !hedefReceteKodSet.Contains(x.ReceteKodu)).ToList();
            }

            if (!kaynakFirmaReceteler.Any())
            {
                throw new VELNONIXException(log.ToString());
            }


            // Set lookups keep the per-line code checks cheap, and repeated codes in the target
            // lists are harmless here. In ReceteleriDevret, ToDictionary on the same lists throws
            // ArgumentException on a repeated code.
            HashSet<string> hedefFirmaMalzemeKodSeti = new HashSet<string>
                                                        (
                                                            hedefFirmaMalzemeler.Select(x => x.CODE)
                                                        );

            HashSet<string> hedefFirmaMasrafKodSeti = new HashSet<string>
                                                        (
                                                            hedefFirmaMasraflar.Select(x => x.Kod)
                                                        );

            // Mamul and sarf rows of every source recipe are loaded once and grouped by ReceteId,
            // so a recipe with no rows simply has no key.
            var kaynakReceteMamuller = _velnonix.ReceteMamulDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteMamulFiltre())
                                                         .GroupBy(x => x.ReceteId)
                                                         .ToDictionary(x => x.Key, x => x.ToList());

            var kaynakReceteSarflar = _velnonix.ReceteSarfDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteSarfFiltre())
                                                         .GroupBy(x => x.ReceteId)
                                                         .ToDictionary(x => x.Key, x => x.ToList());

            // Ids of recipes that failed a check; each check continues or breaks right after its
            // first failure, so a recipe is logged once.
            HashSet<int> hataliReceteIdleri = new HashSet<int>();

            int count = 0;
            // Starting at -1, which no quotient can equal, makes the first recipe always report.
            int progressValue = -1;

            foreach (var recete in kaynakFirmaReceteler)
            {
                //Progress
                count++;
                // Progress moves in tenths and is reported only when the tenth changes. Example:
                // with 4 recipes the quotients are 2, 5, 7, 10, giving 20%, 50%, 70%, 100%. With
                // 25 recipes, counts 1 and 2 both give 0 and only one 0% report is made.
                int newValue = count * 10 / kaynakFirmaReceteler.Count;

                if (newValue != progressValue)
                {
                    progress.Report(new IlerlemeBilgisi { SurecBilgisi = string.Format("Reçeteler Kontrol Ediliyor... (% {0} )", newValue * 10) });
                    progressValue = newValue;
                }

                //Mamul
                if (!(kaynakReceteMamuller.TryGetValue(recete.Id, out var receteMamuller) && receteMamuller.Any()))
                {
                    // A recipe needs at least one mamul row; a missing key and an empty group both
                    // reject it. ReceteleriDevret indexes these groups directly and would throw
                    // KeyNotFoundException on a missing key.
                    log.AppendLine($"[ Reçete ] '{recete.ReceteKodu}' mamul içermiyor.");

                    hataliReceteIdleri.Add(recete.Id);
                    continue;
                }

                //Sarf
                if(!(kaynakReceteSarflar.TryGetValue(recete.Id, out var receteSarflar) && receteSarflar.Any()))
                {
                    // Likewise at least one sarf row is required, for the same reason.
                    log.AppendLine($"[ Reçete ] '{recete.ReceteKodu}' sarf içermiyor.");

                    hataliReceteIdleri.Add(recete.Id);
                    continue;
                }
    

                // Each mamul code must exist among the target's material codes, since
                // ReceteleriDevret looks up the target LOGICALREF by that code.
                foreach (var mamul in receteMamuller)
                {
                    if (!hedefFirmaMalzemeKodSeti.Contains(mamul.MamulKodu))
                    {
                        log.AppendLine($"[ Mamul ] '{recete.ReceteKodu}' kodlu reçetede '{mamul.MamulKodu}' kodlu mamul hedef firmada bulunamadı.");

                        hataliReceteIdleri.Add(recete.Id);
                        break;
                    }
                }

                // Sarf rows are checked only when every mamul passed, so a recipe is logged for
                // its first missing code only.
                if (!hataliReceteIdleri.Contains(recete.Id))
                {
                    foreach (var sarf in receteSarflar)
                    {
                        // SarfTuru.Malzeme rows resolve against the material codes and every other
                        // type against the expense codes, the same split ReceteleriDevret uses
                        // when it sets SarfERPId.
                        if (sarf.Tur == SarfTuru.Malzeme)
                        {
                            if (!hedefFirmaMalzemeKodSeti.Contains(sarf.SarfKodu))
                            {
                                log.AppendLine($"[ Sarf ] '{recete.ReceteKodu}' kodlu reçetede '{sarf.SarfKodu}' kodlu sarf malzemesi hedef firmada bulunamadı.");

                                hataliReceteIdleri.Add(recete.Id);
                                break;
                            }
                        }
                        else
                        {
                            if (!hedefFirmaMasrafKodSeti.Contains(sarf.SarfKodu))
                            {
                                log.AppendLine($"[ Masraf ] '{recete.ReceteKodu}' kodlu reçetede '{sarf.SarfKodu}' kodlu masraf hedef firmada bulunamadı.");

                                hataliReceteIdleri.Add(recete.Id);
                                break;
                            }
                        }
                    }
                }
            }

            // Only recipes never marked in hataliReceteIdleri are kept. The log is returned even
            // when it lists rejections, so the caller sees why some recipes were left out.
            _devredilecekReceteler = kaynakFirmaReceteler.Where(x => !hataliReceteIdleri.Contains(x.Id)).ToList();

            return log.ToString();
        }


        /// <summary>
        /// Metodun AktarilacakReceteKontrol'den sonra çağrılması gerekli!
        /// </summary>
        public List<Recete> DevredilecekReceteleriAl => _devredilecekReceteler;

        /// <summary>
        /// Writes deep copies of the given recipes and all their child rows into the target firm,
        /// then saves and copies their property sets. The list is expected to have passed
        /// AktarilacakReceteKontrol against the same target lists. The mamul and sarf groups and
        /// code lookups below use indexers that throw KeyNotFoundException for anything that check
        /// would have rejected.
        /// </summary>
        public void ReceteleriDevret(short firmaNo, short hedefFirmaNo, int kullaniciId, 
                                    List<LG_FFF_ITEMS> hedefFirmaMalzemeler, List<Masraf> hedefFirmaMasraflar,
                                    List<Recete> devredilecekReceteler, IProgress<IlerlemeBilgisi> progress)
        {
            _firmaNo = firmaNo;
            _hedefFirmaNo = hedefFirmaNo;

            var yeniFirmadaOlusanReceteler = new List<Recete>();

            var maxProgressPerRecete = 100 / devredilecekReceteler.Count;

            // Code-to-target-id maps; ToDictionary throws ArgumentException if a code repeats in
            // either list.
            var hedefFirmaMalzemelerDict = hedefFirmaMalzemeler.ToDictionary(x => x.CODE, x => x.LOGICALREF);
            var hedefFirmaMasraflarDict = hedefFirmaMasraflar.ToDictionary(x => x.Kod, x => x.Id);

            //Kaynak firma reçeteleri
            var recetelerMamuller = _velnonix.ReceteMamulDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteMamulFiltre())
                                                        .GroupBy(x => x.ReceteId)
                                                        .ToDictionary(x => x.Key, x => x.ToList());

            var recetelerSarflar = _velnonix.ReceteSarfDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteSarfFiltre())
                                                     .GroupBy(x => x.ReceteId)
                                                     .ToDictionary(x => x.Key, x => x.ToList());

            var recetelerRotaPlanlari = _velnonix.ReceteRotaPlaniDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteRotaPlaniFiltre())
                                                               .GroupBy(x => x.ReceteId)
                                                               .ToDictionary(x => x.Key, x => x.ToList());

            // Machine rows come from Listele without a firm filter and are keyed by the original
            // route plan Id, which is how each copied route plan finds its machines.
            var receteRotaPlanlariMakineler = _velnonix.ReceteRotaPlaniMakineDb.Listele()
                                                                           .GroupBy(x => x.ReceteRotaPlaniId)
                                                                           .ToDictionary(x => x.Key, x => x.ToList());



            int count = 0;
            int progressValue = -1;

            //Devret
            foreach (var recete in devredilecekReceteler)
            {
                //Progress
                count++;
                int newValue = count * 10  / devredilecekReceteler.Count;

                if (newValue != progressValue)
                {
                    progress.Report(new IlerlemeBilgisi { SurecBilgisi = string.Format("Reçeteler Devrediliyor... (% {0} )", newValue * 10) });
                    progressValue = newValue;
                }


                // DeepCopy gives a separate object, leaving the source recipe unchanged. Id 0
                // marks a new row, FirmaNo takes the target number as a string, the creation time
                // is reset and the modification time cleared.
                var  yeniRecete = recete.DeepCopy();

                yeniRecete.Id = 0;
                yeniRecete.FirmaNo = _hedefFirmaNo.ToString();
                yeniRecete.KayitTarihi = DateTime.Now;
                yeniRecete.DegistirmeTarihi = null;

                _velnonix.ReceteDb.Ekle(yeniRecete);


                // Indexers rather than TryGetValue: a recipe with no mamul or sarf rows throws
                // KeyNotFoundException here, which AktarilacakReceteKontrol rules out.
                var devredilecekReceteMamuller = recetelerMamuller[recete.Id];
                var devredilecekRecetSarflar = recetelerSarflar[recete.Id];


                // Collected in order for DevirBilgisiniEkle and OzellikSetleriniDevret after the
                // loop.
                yeniFirmadaOlusanReceteler.Add(yeniRecete);


                foreach (var receteMamul in devredilecekReceteMamuller)
                {
                    var yeniReceteMamul = receteMamul.DeepCopy();

                    // Each child copy gets Id 0 and is tied to the new recipe by both ReceteId and
                    // the Recete reference, so the link does not rest on the Id value alone.
                    yeniReceteMamul.Id = 0;
                    yeniReceteMamul.ReceteId = yeniRecete.Id;
                    yeniReceteMamul.Recete = yeniRecete;
                    // The source id belongs to the source firm's material list, so it is replaced
                    // by the target material's LOGICALREF for the same code.
                    yeniReceteMamul.MamulERPId = hedefFirmaMalzemelerDict[yeniReceteMamul.MamulKodu];


                    _velnonix.ReceteMamulDb.Ekle(yeniReceteMamul);
                }

                foreach (var receteSarf in devredilecekRecetSarflar)
                {
                    var yeniReceteSarf = receteSarf.DeepCopy();

                    yeniReceteSarf.Id = 0;
                    yeniReceteSarf.ReceteId = yeniRecete.Id;
                    yeniReceteSarf.Recete = yeniRecete;
                    // Example: a sarf of type Malzeme with code X takes the target material's
                    // LOGICALREF for X; any other type takes the Id of the target expense with
                    // code X.
                    yeniReceteSarf.SarfERPId = (yeniReceteSarf.Tur == SarfTuru.Malzeme) ?
                                                hedefFirmaMalzemelerDict[yeniReceteSarf.SarfKodu] : hedefFirmaMasraflarDict[yeniReceteSarf.SarfKodu];

                    _velnonix.ReceteSarfDb.Ekle(yeniReceteSarf);
                }


                // Route plans were not checked, so a recipe without any route plan is copied
                // without route plans.
                if (recetelerRotaPlanlari.TryGetValue(recete.Id, out var devredilecekReceteRotaPlanlari))


                foreach (var receteRotaPlanlari in devredilecekReceteRotaPlanlari)
                {
                    // Route plan copies point to the new recipe; their machines are looked up
                    // below by the source route plan's Id, not the copy's.
                    var yeniReceteRotaPlani = receteRotaPlanlari.DeepCopy();

                    yeniReceteRotaPlani.Id = 0;
                    yeniReceteRotaPlani.ReceteId = yeniRecete.Id;
                    yeniReceteRotaPlani.Recete = yeniRecete;

                    _velnonix.ReceteRotaPlaniDb.Ekle(yeniReceteRotaPlani);


                    //RotaPlani Makine
                    if(receteRotaPlanlariMakineler.TryGetValue(receteRotaPlanlari.Id, out var devredilecekReceteRotaPlanlariMakineleri))
                    {
                        // A route plan with no machine rows is copied without machines.
                        foreach(var devredilecekReceteRotaPlaniMakinesi in devredilecekReceteRotaPlanlariMakineleri)
                        {
                            var yeniReceteRotaPlaniMakinesi = devredilecekReceteRotaPlaniMakinesi.DeepCopy();

                            yeniReceteRotaPlaniMakinesi.Id = 0;
                            yeniReceteRotaPlaniMakinesi.ReceteRotaPlaniId = yeniReceteRotaPlani.Id;
                            yeniReceteRotaPlaniMakinesi.ReceteRotaPlani = yeniReceteRotaPlani;

                            _velnonix.ReceteRotaPlaniMakineDb.Ekle(yeniReceteRotaPlaniMakinesi);


                            //RotaPlani Makine Ekipman
                            foreach (var devredilecekReceteRotaPlaniMakineEkipmani in devredilecekReceteRotaPlaniMakinesi.Ekipmanlar)
                            {
                                // Equipment is read from the source machine's Ekipmanlar
                                // collection rather than from a separate lookup, and each copy is
                                // linked to the new machine by both Id and reference.
                                var yeniReceteRotaPlaniMakineEkipman = devredilecekReceteRotaPlaniMakineEkipmani.DeepCopy();

                                yeniReceteRotaPlaniMakineEkipman.Id = 0;
                                yeniReceteRotaPlaniMakineEkipman.ReceteRotaPlaniMakineId = yeniReceteRotaPlaniMakinesi.Id;
                                yeniReceteRotaPlaniMakineEkipman.ReceteRotaPlaniMakine = yeniReceteRotaPlaniMakinesi;


                                _velnonix.ReceteRotaPlaniMakineEkipmanDb.Ekle(yeniReceteRotaPlaniMakineEkipman);
                            }
                        }
                    }
                }

                // Sent once per copied recipe with the new copy's Id and description and the
                // acting user.
                _velnonix.ServiceContext.NotificationService.ReceteEklendi(yeniRecete.Id, yeniRecete.ReceteAciklamasi, kullaniciId);
            }

            // DevirBilgisiniEkle only queues the transfer record, so it runs before SaveChanges to
            // be stored with the copied rows.
            DevirBilgisiniEkle(yeniFirmadaOlusanReceteler);
            // Saved before the property sets are copied, because OzellikSetleriniDevret reads the
            // target's mamul rows back through ReceteMamulDb.Bul and matches them by the new
            // recipes' Id values.
            _velnonix.SaveChanges();


            //Özellik Setleri
            OzellikSetleriniDevret(yeniFirmadaOlusanReceteler, recetelerMamuller, progress);
        }


        /// <summary>
        /// Copies property set records and their values for each new recipe and each of its mamul
        /// rows. A recipe-level record has KayitId and ModulKayitId both equal to the recipe Id. A
        /// mamul-level record has the mamul Id in KayitId and the recipe Id in ModulKayitId. Copies
        /// are moved to the new ids and stored by the single SaveChanges at the end.
        /// </summary>
        void OzellikSetleriniDevret(List<Recete> devredilenReceteler, Dictionary<int, List<ReceteMamul>> oncekiMamuller, IProgress<IlerlemeBilgisi> progress)
        {
            //Progress
            int count = 0;
            int progressValue = -1;


            // The target firm's mamul rows, now saved, grouped by the new recipe Ids.
            var yeniFirmadaOlusanReceteMamullar = _velnonix.ReceteMamulDb.Bul(_hedefFirmaNo, new ApplicationCore.Filters.ReceteMamulFiltre())
                                                         .GroupBy(x => x.ReceteId)
                                                         .ToDictionary(x => x.Key, x => x.ToList());

            // Keying source recipes by code pairs each new recipe with its original, since copies
            // keep ReceteKodu; ToDictionary throws ArgumentException if a code repeats in the
            // source firm.
            var kaynakFirmaReceteler = _velnonix.ReceteDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteFiltre()).ToDictionary(x => x.ReceteKodu);


            // Every Recete-module set and value record is loaded once and searched in memory for
            // each recipe and mamul.
            var tumOzellikSetleri = _velnonix.OzellikSetiKayitlariDb.Bul(new ApplicationCore.Filters.OzellikSetiKayitlariFiltre
            {
                Modul = OzellikModul.Recete
            });
 
            var tumOzellikDegerleri = _velnonix.OzellikDegerKayitlariDb.Bul(new ApplicationCore.Filters.OzellikDegerKayitlariFiltre
            {
                Modul = OzellikModul.Recete
            });


            //Hepsi bir transaction'da kalsın diye SaveChanges en aşağıda
            foreach (var yeniFirmadaOlusanRecete in devredilenReceteler)
            {
                //Progress
                count++;
                int newValue = count * 10 / devredilenReceteler.Count;

                if (newValue != progressValue)
                {
                    progress.Report(new IlerlemeBilgisi { SurecBilgisi = string.Format("Özellik Setleri Devrediliyor... (% {0} )", newValue * 10) });
                    progressValue = newValue;
                }


                // A new recipe with no source recipe of the same code gets no property sets.
                if(kaynakFirmaReceteler.TryGetValue(yeniFirmadaOlusanRecete.ReceteKodu, out var oncekiRecete))
                {
                    //Reçete Özellik Seti
                    var oncekiReceteOzellikSetiKaydi = tumOzellikSetleri.FirstOrDefault(x => x.KayitId == oncekiRecete.Id && x.ModulKayitId == oncekiRecete.Id);
                    var oncekiReceteOzellikDegerleri = tumOzellikDegerleri.Where(x => x.KayitId == oncekiRecete.Id && x.ModulKayitId == oncekiRecete.Id);

                    // Values are copied only under a found set record; values whose recipe has no
                    // set record are not carried over.
                    if (oncekiReceteOzellikSetiKaydi != null)
                    {
                        // A copy of the loaded source record is pointed to the new recipe and
                        // passed to Ekle.
                        var yeniReceteOzellikSetiKaydi = oncekiReceteOzellikSetiKaydi.DeepCopy();
                        yeniReceteOzellikSetiKaydi.KayitId = yeniFirmadaOlusanRecete.Id;
                        yeniReceteOzellikSetiKaydi.ModulKayitId = yeniFirmadaOlusanRecete.Id;
                        _velnonix.OzellikSetiKayitlariDb.Ekle(yeniReceteOzellikSetiKaydi);


                        foreach (var oncekiReceteOzellikDegeri in oncekiReceteOzellikDegerleri)
                        {
                            var yeniReceteOzellikDegeri = oncekiReceteOzellikDegeri.DeepCopy();
                            yeniReceteOzellikDegeri.KayitId = yeniFirmadaOlusanRecete.Id;
                            yeniReceteOzellikDegeri.ModulKayitId = yeniFirmadaOlusanRecete.Id;
                            _velnonix.OzellikDegerKayitlariDb.Ekle(yeniReceteOzellikDegeri);
                        }
                    }


                    //Mamül Özellik Setleri
                    //Yeni ReceteMamuller
                    if (yeniFirmadaOlusanReceteMamullar.TryGetValue(yeniFirmadaOlusanRecete.Id, out var receteMamuller))
                    {
                        foreach (var receteMamul in receteMamuller)
                        {
                            ReceteMamul oncekiReceteMamul;

                            // Each new mamul is paired with the first source mamul of the original
                            // recipe that has the same MamulKodu. With repeated codes, every new
                            // row with that code takes the first one's property set. With no
                            // match, the row is skipped.
                            if (!((oncekiMamuller.TryGetValue(oncekiRecete.Id, out var eskiReceteMamuller)) &&
                                (oncekiReceteMamul = eskiReceteMamuller.FirstOrDefault(x => x.MamulKodu == receteMamul.MamulKodu)) != null))
                            {
                                continue;
                            }

                            // Mamul-level records are found by the source mamul Id in KayitId
                            // together with the source recipe Id in ModulKayitId.
                            var oncekiReceteMamulOzellikSetiKaydi = tumOzellikSetleri.FirstOrDefault(x => x.KayitId == oncekiReceteMamul.Id && x.ModulKayitId == oncekiRecete.Id);
                            var oncekiReceteMamulOzellikSetiDegerleri = tumOzellikDegerleri.Where(x => x.KayitId == oncekiReceteMamul.Id && x.ModulKayitId == oncekiRecete.Id);

                            if (oncekiReceteMamulOzellikSetiKaydi != null)
                            {
                                //OzellikSetiKayitlari
                                var yeniReceteMamulOzellikSetiKaydi = oncekiReceteMamulOzellikSetiKaydi.DeepCopy();
                                // KayitId moves to the new mamul row's Id and ModulKayitId to the
                                // new recipe's, mirroring the pair used to find the source record.
                                yeniReceteMamulOzellikSetiKaydi.KayitId = receteMamul.Id;
                                yeniReceteMamulOzellikSetiKaydi.ModulKayitId = yeniFirmadaOlusanRecete.Id;

                                _velnonix.OzellikSetiKayitlariDb.Ekle(yeniReceteMamulOzellikSetiKaydi);


                                //OzellikDegerKayitlari
                                foreach (var oncekiReceteMamulOzellikDegeri in oncekiReceteMamulOzellikSetiDegerleri)
                                {
                                    var yeniReceteMamulOzellikDegeri = oncekiReceteMamulOzellikDegeri.DeepCopy();
                                    yeniReceteMamulOzellikDegeri.KayitId = receteMamul.Id;
                                    yeniReceteMamulOzellikDegeri.ModulKayitId = yeniFirmadaOlusanRecete.Id;


                                    _velnonix.OzellikDegerKayitlariDb.Ekle(yeniReceteMamulOzellikDegeri);
                                }
                            }
                        }
                    }
                }
            }

            _velnonix.SaveChanges();
        }

        /// <summary>
        /// Queues a Devir row of type Recete for the current source and target pair; it is stored
        /// by the caller's SaveChanges, not here.
        /// </summary>
        void DevirBilgisiniEkle(List<Recete> yeniFirmadaOlusanReceteler)
        {
            var hedefFirmaReceteler = _velnonix.ReceteDb.Bul(_hedefFirmaNo, new ApplicationCore.Filters.ReceteFiltre());

            // A transfer record is added only once per source and target pair, and only when the
            // target has recipes. The query sees only saved rows, so the recipes added in this
            // transfer, not yet saved, are counted too.
            if (hedefFirmaReceteler.Count + yeniFirmadaOlusanReceteler.Count > 0 && !_velnonix.DevirDb.DevirYapilmis(DevirTur.Recete, _firmaNo, _hedefFirmaNo))
            {
                var devir = new Devir()
                {
                    Tur = DevirTur.Recete,
                    FirmaNo = _firmaNo,
                    HedefFirmaNo = _hedefFirmaNo
                };

                _velnonix.DevirDb.Ekle(devir);
            }
        }


        /// <summary>
        /// Copies documents attached to the original recipes onto the new ones and returns a log of
        /// what could not be mapped. Each new recipe is matched to its original by ReceteKodu. A
        /// document's KayitId is translated from a source material LOGICALREF to the target
        /// material with the same CODE.
        /// </summary>
        public string ReceteDokumanlariniDevret(Devir devirBilgisi, List<Recete> yeniFirmadaOlusanReceteler,
                                                List<LG_FFF_ITEMS> kaynakFirmaMalzemeler, List<LG_FFF_ITEMS> hedefFirmaMalzemeler, IProgress<IlerlemeBilgisi> progress)
        {
            StringBuilder log = new StringBuilder();
            // Becomes true once any document is copied; only then is the transfer record flagged.
            bool devredilmis = false;


            var kaynakFirmaRecetelerDict = _velnonix.ReceteDb.Bul(_firmaNo, new ApplicationCore.Filters.ReceteFiltre()).ToDictionary(x => x.ReceteKodu);

            // Source materials are keyed by LOGICALREF because a document's KayitId holds that
            // value; target materials are keyed by CODE. Either ToDictionary throws
            // ArgumentException on a repeated key.
            var kaynakFirmaMalzemelerDict = kaynakFirmaMalzemeler.ToDictionary(x => x.LOGICALREF);
            var hedefFirmaMalzemelerDict = hedefFirmaMalzemeler.ToDictionary(x => x.CODE);

            //Progress
            int count = 0;
            int progressValue = -1;


            foreach (var yeniFirmadaOlusanRecete in yeniFirmadaOlusanReceteler)
            {
                //Progress
                count++;
                int newValue = count * 10 / yeniFirmadaOlusanReceteler.Count;

                if (newValue != progressValue)
                {
                    progress.Report(new IlerlemeBilgisi { SurecBilgisi = string.Format("Dokümanlar Devrediliyor... (% {0} )", newValue * 10) });
                    progressValue = newValue;
                }


                if (!kaynakFirmaRecetelerDict.TryGetValue(yeniFirmadaOlusanRecete.ReceteKodu, out var eskiRecete))
                {
                    log.AppendLine($"[ Doküman Devri ] '{yeniFirmadaOlusanRecete.ReceteKodu}' kodlu reçete kaynak firmada bulunamadı.");
                    continue;
                }


                //Type 1 => MAMUL DOKUMAN
                foreach (var dosya in _velnonix.DosyaDb.Bul(eskiRecete.DosyaVeritabani, DosyaTuru.ReceteMamul, eskiRecete.Id))
                {
                    // Two-step mapping: source LOGICALREF to CODE, then CODE to the target
                    // material. Example: a document with KayitId 7 whose source material has code
                    // A is re-attached under the LOGICALREF of the target material coded A. Each
                    // failed step is logged and the document skipped.
                    if (!kaynakFirmaMalzemelerDict.TryGetValue(dosya.KayitId, out var kaynakMalzeme))
                    {
                        log.AppendLine($"[ Doküman Devri > Mamul Doküman ] '{yeniFirmadaOlusanRecete.ReceteKodu}' kodlu reçetedenin '{dosya.KayitId}' kodlu malzemesi kaynak firmada bulunamadı.");
                        continue;
                    }

                    if (!hedefFirmaMalzemelerDict.TryGetValue(kaynakMalzeme.CODE, out var hedefMalzeme))
                    {
                        log.AppendLine($"[ Doküman Devri > Mamul Doküman ] '{yeniFirmadaOlusanRecete.ReceteKodu}' kodlu reçetedenin '{kaynakMalzeme.CODE}' kodlu malzemesi hedef firmada bulunamadı.");
                        continue;
                    }


                    // Only Ad, Aciklama, Tur and Data are carried over. The new row points to the
                    // target material, uses the new recipe's Id as ModulId, and is written to the
                    // new recipe's DosyaVeritabani.
                    var yeniDosya = new ApplicationCore.Models.Dosya()
                    {
                        KayitId = hedefMalzeme.LOGICALREF,
                        Ad = dosya.Ad,
                        Aciklama = dosya.Aciklama,
                        Tur = dosya.Tur,
                        Data = dosya.Data,
                        ModulId = yeniFirmadaOlusanRecete.Id
                    };

                    _velnonix.DosyaDb.Ekle(yeniFirmadaOlusanRecete.DosyaVeritabani, yeniDosya);

                    devredilmis = true;
                }


                //Type 4 => SARF DOKUMAN
                foreach (var dosya in _velnonix.DosyaDb.Bul(eskiRecete.DosyaVeritabani, DosyaTuru.ReceteHammadde, eskiRecete.Id))
                {
                    // Same mapping as for mamul documents, applied to DosyaTuru.ReceteHammadde
                    // files.
                    if (!kaynakFirmaMalzemelerDict.TryGetValue(dosya.KayitId, out var kaynakMalzeme))
                    {
                        log.AppendLine($"[ Doküman Devri > Sarf Doküman ] '{yeniFirmadaOlusanRecete.ReceteKodu}' kodlu reçetedenin '{dosya.KayitId}' kodlu malzemesi kaynak firmada bulunamadı.");
                        continue;
                    }

                    if (!hedefFirmaMalzemelerDict.TryGetValue(kaynakMalzeme.CODE, out var hedefMalzeme))
                    {
                        log.AppendLine($"[ Doküman Devri > Sarf Doküman ] '{yeniFirmadaOlusanRecete.ReceteKodu}' kodlu reçetedenin '{kaynakMalzeme.CODE}' kodlu malzemesi hedef firmada bulunamadı.");
                        continue;
                    }


                    var yeniDosya = new ApplicationCore.Models.Dosya()
                    {
                        KayitId = hedefMalzeme.LOGICALREF,
                        Ad = dosya.Ad,
                        Aciklama = dosya.Aciklama,
                        Tur = dosya.Tur,
                        Data = dosya.Data,
                        ModulId = yeniFirmadaOlusanRecete.Id
                    };

                    _velnonix.DosyaDb.Ekle(yeniFirmadaOlusanRecete.DosyaVeritabani, yeniDosya);

                    devredilmis = true;
                }
            }


            // The flag is set only when a transfer record was passed, it is not already set, and
            // at least one document was copied; a run where every document is skipped leaves it
            // unchanged.
            if(devirBilgisi != null && !devirBilgisi.DokumanDevir && devredilmis)
            {
                devirBilgisi.DokumanDevir = true;
                _velnonix.DevirDb.Guncelle(devirBilgisi);
            }

            // Saves the new documents and the flag update together; the log is returned even when
            // nothing was copied.
            _velnonix.SaveChanges();
            return log.ToString();
        }

        
    }
}
