/*
 * Carries one property value with its description, type, module, set, display settings and source
 * flags, and builds a stored OzellikDegerKayitlari record from a DTO. The constructor gives the
 * four string properties empty values but leaves Secenekler null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class OzellikDegerDTO
    {
        /// <summary>
        /// A public field rather than a property, and never initialized here, so code reading it
        /// must allow for null.
        /// </summary>
        public List<OzellikSecenegi> Secenekler;

        public int Id { get; set; }

        public string Aciklama { get; set; }

        public OzellikTur Tur { get; set; }

        public string Deger { get; set; }

        public string Mamul { get; set; }

        public int ARGB { get; set; }

        public bool Visible { get; set; }

        public short Siralama { get; set; }

        public OzellikModul Modul { get; set; }

        public OzellikTurModul ModulTur { get; set; }

        public int OzellikSetId { get; set; }

        public bool KaynakEslestirmeli { get; set; }

        public string KaynakAciklamasi { get; set; }

        public bool KaynaktanYuklendi { get; set; }

        public OzellikDegerDTO()
        {
            Aciklama = string.Empty;
            Deger = string.Empty;
            Mamul = string.Empty;
            KaynakAciklamasi = string.Empty;
        }

        /// <summary>
        /// Reads every value from the viewModel argument, not from the instance it is called on.
        /// Deger maps to OzellikDeger, ModulTur to Tur and Id to OzellikId. The creator is the
        /// given user id, and the timestamp is local DateTime.Now.
        /// </summary>
        public OzellikDegerKayitlari OzellikDegerKayitlarinaCevir(OzellikDegerDTO viewModel, int kullaniciRef)
        {
            return new OzellikDegerKayitlari()
            {
                Modul = viewModel.Modul,
                OzellikDeger = viewModel.Deger,
                Tur = viewModel.ModulTur,
                OzellikSetId = viewModel.OzellikSetId,
                OzellikId = viewModel.Id,
                Olusturan = kullaniciRef,
                OlusturulmaTarihi = DateTime.Now
            };
        }
    }
}
