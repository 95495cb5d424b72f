/*
 * One cost row type, used by every list in IzlemeAraclariUretimMaliyetToplamViewModel. It carries
 * a malzeme identity and three parallel groups of quantities, ratios, unit costs and totals,
 * marked by the prefixes p, b and g, many of them in pairs with and without Doviz in the name. All
 * figures are plain doubles with no logic here, so any derived value is computed by whoever fills
 * the row.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class IzlemeAraclariUretimMaliyetViewModel
    {
        /// <summary>
        /// The same eight names repeat below under the b and g prefixes; keeping the three groups
        /// parallel means repeating any added or renamed field in each.
        /// </summary>
        public double pToplamSarfDovizMaliyet { get; set; }
        public double pToplamTuketimMaliyet { get; set; }
        public double pToplamTuketimDovizMaliyet { get; set; }
        public double pToplamMasrafDovizMaliyet { get; set; }
        public double pSarfBirimMaliyet { get; set; }
        public double pSarfBirimDovizMaliyet { get; set; }
        public double pMasrafBirimMaliyet { get; set; }
        public double pMasrafBirimDovizMaliyet { get; set; }

        public double bToplamSarfDovizMaliyet { get; set; }
        public double bToplamTuketimMaliyet { get; set; }
        public double bToplamTuketimDovizMaliyet { get; set; }
        public double bToplamMasrafDovizMaliyet { get; set; }
        public double bSarfBirimMaliyet { get; set; }
        public double bSarfBirimDovizMaliyet { get; set; }
        public double bMasrafBirimMaliyet { get; set; }
        public double bMasrafBirimDovizMaliyet { get; set; }

        public double gToplamSarfDovizMaliyet { get; set; }
        public double gToplamTuketimMaliyet { get; set; }
        public double gToplamTuketimDovizMaliyet { get; set; }
        public double gToplamMasrafDovizMaliyet { get; set; }
        public double gSarfBirimMaliyet { get; set; }
        public double gSarfBirimDovizMaliyet { get; set; }
        public double gMasrafBirimMaliyet { get; set; }
        public double gMasrafBirimDovizMaliyet { get; set; }

        /// <summary>
        /// These UretimToplamMiktari and OrtalamaToplam fields are stored values that this class
        /// does not derive from the Toplam fields. Any relation, such as a per-unit figure being a
        /// total divided by a quantity, holds only if the filling code keeps it.
        /// </summary>
        public double pUretimToplamMiktari { get; set; }
        public double bUretimToplamMiktari { get; set; }
        public double gUretimToplamMiktari { get; set; }
        public double pOrtalamaToplamBirimMaliyet { get; set; }
        public double pOrtalamaToplamDovizBirimMaliyet { get; set; }
        public double bOrtalamaToplamBirimMaliyet { get; set; }
        public double bOrtalamaToplamDovizBirimMaliyet { get; set; }
        public double gOrtalamaToplamBirimMaliyet { get; set; }
        public double gOrtalamaToplamDovizBirimMaliyet { get; set; }

        /// <summary>
        /// Identifies the malzeme the row refers to; the constructor starts malzemeKod,
        /// malzemeAciklama and birim empty, while malzemeId stays 0 until set.
        /// </summary>
        public int malzemeId { get; set; }
        public string malzemeKod { get; set; }
        public string malzemeAciklama { get; set; }
        public string birim { get; set; }

        public double pMiktar { get; set; }
        /// <summary>
        /// The DagitimOrani fields are doubles with no range enforced here, so nothing limits them
        /// to 0 to 1 or 0 to 100.
        /// </summary>
        public double pDagitimOrani { get; set; }
        public double pBirimMaliyet { get; set; }
        public double pBirimDovizMaliyet { get; set; }

        public double bMiktar { get; set; }
        public double bDagitimOrani { get; set; }
        public double bBirimMaliyet { get; set; }
        public double bBirimDovizMaliyet { get; set; }

        public double gMiktar { get; set; }
        public double gDagitimOrani { get; set; }
        public double gBirimMaliyet { get; set; }
        public double gBirimDovizMaliyet { get; set; }

        /// <summary>
        /// Names mix lower-case prefixes with PascalCase stems, so binding or serialising by name
        /// must use these exact spellings.
        /// </summary>
        public double pToplamMaliyet { get; set; }
        public double pToplamDovizMaliyet { get; set; }
        public double pToplamSarfMaliyet { get; set; }
        public double pToplamMasrafMaliyet { get; set; }

        public double bToplamMaliyet { get; set; }
        public double bToplamDovizMaliyet { get; set; }
        public double bToplamSarfMaliyet { get; set; }
        public double bToplamMasrafMaliyet { get; set; }

        public double gToplamMaliyet { get; set; }
        public double gToplamDovizMaliyet { get; set; }
        public double gToplamSarfMaliyet { get; set; }
        public double gToplamMasrafMaliyet { get; set; }

        public IzlemeAraclariUretimMaliyetViewModel()
        {
            malzemeKod = string.Empty;
            malzemeAciklama = string.Empty;
            birim = string.Empty;
        }
    }
}
