/*
 * Reads and creates material unit data at firm level. The factor lookups walk every unit of the
 * material's unit set. They use the material's own conversion factors where a material-unit row
 * exists and fall back to the set's defaults otherwise. EkleTx checks the requested units against
 * the unit set and inserts the material. It then inserts one material-unit row per set unit, each
 * with its barcodes, inside a transaction the caller has opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.Logo.Services
{
    public class MalzemeService
    {
        private readonly FirmContext _firmContext;

        public MalzemeService(FirmContext firmContext)
        {
            Check.NotNull(firmContext, nameof(firmContext));

            _firmContext = firmContext;
        }

        public MalzemeBirimCarpani MalzemeBirimCarpaniBul(int malzemeId, int birimId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));
            Check.Reference(birimId, nameof(birimId));

            // Returns null when the unit is not in the material's set.
            return MalzemeBirimCarpanlariniBul(malzemeId)
                   .FirstOrDefault(x => x.BirimId == birimId);
        }

        public List<MalzemeBirimCarpani> MalzemeBirimCarpanlariniBul(int malzemeId)
        {
            Check.Reference(malzemeId, nameof(malzemeId));

            var malzemeBirimleri = _firmContext.ITMUNITA.MalzemeIdIleBul(malzemeId);
            var birimler = _firmContext.UNITSETL.MalzemeIdIleBul(malzemeId);

            var sonuc = new List<MalzemeBirimCarpani>();
            // The result has one entry per set unit, in the order the set units come back, whether
            // or not the material overrides them.
            foreach (var birim in birimler)
            {
                // Material-unit rows are matched by UNITLINEREF to the set line's LOGICALREF. A
                // match supplies CONVFACT1/2 from the material; otherwise the set line's own
                // factors are used.
                var malzemeBirimi = malzemeBirimleri.FirstOrDefault(x => x.UNITLINEREF == birim.LOGICALREF);
                if (malzemeBirimi != null)
                {
                    sonuc.Add(new MalzemeBirimCarpani
                    {
                        MalzemeId = malzemeId,
                        BirimId = birim.LOGICALREF,
                        BirimSetiId = birim.UNITSETREF,
                        Carpan1 = malzemeBirimi.CONVFACT1,
                        Carpan2 = malzemeBirimi.CONVFACT2
                    });
                }
                else
                {
                    sonuc.Add(new MalzemeBirimCarpani
                    {
                        MalzemeId = malzemeId,
                        BirimId = birim.LOGICALREF,
                        BirimSetiId = birim.UNITSETREF,
                        Carpan1 = birim.CONVFACT1,
                        Carpan2 = birim.CONVFACT2
                    });
                }
            }

            return sonuc;
        }

        public void EkleTx(MalzemeEkleDto parametreler)
        {
            Check.NotNull(parametreler, nameof(parametreler));
            Check.NotNull(parametreler.Malzeme, nameof(parametreler.Malzeme));

            // The material, its unit rows and its barcodes are several inserts that belong
            // together, so a transaction must already be open.
            if (_firmContext.Database.HasTransaction == false)
            {
                throw new InvalidOperationException("Malzeme ekleme işlemi yapılabilmesi için transaction gerekir");
            }

            var malzeme = parametreler.Malzeme;

            var setBirimleri = _firmContext.UNITSETL.BirimSetiReferansiIleBul(malzeme.UNITSETREF);

            // An empty unit set also fails here, since All returns true for an empty list.
            if (setBirimleri.All(x => x.MAINUNIT != 1))
            {
                throw new InvalidOperationException($"Birim setinin ana birimi bulunamadı. Birim seti Id: {malzeme.UNITSETREF}");
            }

            // Each supplied unit must be a line of the material's unit set; the first one that is
            // not is reported.
            var hataliMalzemeBirimi = parametreler.MalzemeBirimleri.FirstOrDefault(x => setBirimleri.All(b => b.LOGICALREF != x.UNITLINEREF));
            if (hataliMalzemeBirimi != null)
            {
                throw new InvalidOperationException($"Birim, malzemenin birim setinde bulunamadı. Birim Id: {hataliMalzemeBirimi.UNITLINEREF}");
            }

            if (parametreler.MalzemeBirimleri.GroupBy(x => x.UNITLINEREF).Any(x => x.Count() > 1))
            {
                throw new InvalidOperationException($"Aynı birim birden fazla kez verilemez");
            }

            // The material is inserted before its units because each unit row and barcode copies
            // its LOGICALREF.
            _firmContext.ITEMS.Ekle(malzeme);

            // Every set unit gets a row, not just the supplied ones. A missing row is filled from
            // the set line's reference, line number and factors, with the class and status fields
            // set to 1.
            foreach (var setBirimi in setBirimleri)
            {
                var malzemeBirimi = parametreler.MalzemeBirimleri.FirstOrDefault(x => x.UNITLINEREF == setBirimi.LOGICALREF);
                if (malzemeBirimi == null)
                {
                    malzemeBirimi = new LG_FFF_ITMUNITA();
                    malzemeBirimi.UNITLINEREF = setBirimi.LOGICALREF;
                    malzemeBirimi.LINENR = setBirimi.LINENR;
                    malzemeBirimi.CONVFACT1 = setBirimi.CONVFACT1;
                    malzemeBirimi.CONVFACT2 = setBirimi.CONVFACT2;
                    malzemeBirimi.MTRLCLAS = 1;
                    malzemeBirimi.PURCHCLAS = 1;
                    malzemeBirimi.SALESCLAS = 1;
                    malzemeBirimi.RECSTATUS = 1;
                }

                malzemeBirimi.ITEMREF = malzeme.LOGICALREF;
                _firmContext.ITMUNITA.Ekle(malzemeBirimi);

                // Barcodes are inserted after their unit row so they can carry its LOGICALREF,
                // along with the material and unit line references.
                foreach (var malzemeBirimiBarkodu in malzemeBirimi.Barkodlar)
                {
                    malzemeBirimiBarkodu.ITEMREF = malzeme.LOGICALREF;
                    malzemeBirimiBarkodu.ITMUNITAREF = malzemeBirimi.LOGICALREF;
                    malzemeBirimiBarkodu.UNITLINEREF = malzemeBirimi.UNITLINEREF;
                    _firmContext.UNITBARCODE.Ekle(malzemeBirimiBarkodu);
                }
            }
        }
    }
}
