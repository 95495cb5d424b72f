/*
 * Picks the packaging-operations implementation for a module kind, handing each one the same
 * module id, unit of work and firm number.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System;

namespace SOLRETOR.VELNONIX.Infrastructure.Modules.Paketleme
{
    public class PaketlemeIslemleriFactory
    {
        public IPaketlemeIslemleri Create(TanimliPaketModul modul, int modulId, VELNONIXUnitOfWork velnonix, short firmaNo)
        {
            switch (modul)
            {
                case TanimliPaketModul.Uretim:
                    return new UretimPaketlemeIslemleri(modulId, velnonix, firmaNo);
                case TanimliPaketModul.Recete:
                    return new RecetePaketlemeIslemleri(modulId, velnonix, firmaNo);
                // Module kinds other than Uretim and Recete throw NotImplementedException.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
