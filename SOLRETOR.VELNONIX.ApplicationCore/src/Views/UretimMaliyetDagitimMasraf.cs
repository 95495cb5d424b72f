/*
 * Flattens one row that links a MaliyetDagitim fis, a Mamul, a Masraf fis and a Masraf kart, each
 * by id plus code and text, with the amount MasrafKartiTutari.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
        public class UretimMaliyetDagitimMasraf
        {
            public int MaliyetDagitimFisiId { get; set; }
            public string MaliyetDagitimFisKodu { get; set; }
            public string MaliyetDagitimFisAciklama { get; set; }
            public int MamulId { get; set; }
            public string MamulKodu { get; set; }
            public int MasrafFisiId { get; set; }
            public string MasrafFisiKodu { get; set; }
            public string MasrafFisiAciklama { get; set; }
            /// <summary>
            /// MasrafFisiTarih is a non-nullable DateTime, so if it is never set it reads as
            /// DateTime.MinValue.
            /// </summary>
            public DateTime MasrafFisiTarih { get; set; }
            public string MasrafFisiProjeKodu { get; set; }
            public int MasrafKartId { get; set; }
            public string MasrafKartKodu { get; set; }
            public string MasrafKartAciklama { get; set; }
            /// <summary>
            /// This id is nullable, so a row may have no Yansitma account; the matching code and
            /// description then stay empty unless they are set.
            /// </summary>
            public int? YansitmaMuhasebeHesapId { get; set; }
            public string YansitmaMuhasebeHesapKodu { get; set; }
            public string YansitmaMuhasebeHesapAciklama { get; set; }
            public double MasrafKartiTutari { get; set; }

            /// <summary>
            /// All ten strings start empty, so none is null unless a caller assigns null.
            /// </summary>
            public UretimMaliyetDagitimMasraf()
            {
                MaliyetDagitimFisKodu = string.Empty;
                MaliyetDagitimFisAciklama = string.Empty;
                MamulKodu = string.Empty;
                MasrafFisiKodu = string.Empty;
                MasrafFisiAciklama = string.Empty;
                MasrafFisiProjeKodu = string.Empty;
                MasrafKartKodu = string.Empty;
                MasrafKartAciklama = string.Empty;
                YansitmaMuhasebeHesapKodu = string.Empty;
                YansitmaMuhasebeHesapAciklama = string.Empty;
            }
        }
    
}
