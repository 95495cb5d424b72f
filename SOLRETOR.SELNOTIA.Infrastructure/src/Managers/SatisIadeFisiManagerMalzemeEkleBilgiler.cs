using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    /// <summary>
    /// Adds only the choice between merging into a matching slip line and starting a new one; all
    /// matching rules come from the base class.
    /// </summary>
    public class SatisIadeFisiManagerMalzemeEkleBilgiler : SatisIadeFisiManagerMalzemeCikarBilgiler
    {
        /// <summary>
        /// Satış İade Fişi satırı ekleme yapılırken mevcut satır yerine yeni bir satır işleme alınmasını istiyorsa true olmalı, false olup listede bulunan satırın ustüne eklemesi gerektiğini belritebiliriz.
        /// </summary>
        public bool YeniSatirOlustur { get; set; }
    }
}
