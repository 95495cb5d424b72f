/*
 * Saves a cash line and, when it carries an account line, links the two inside one transaction
 * that rolls back on any failure.
 */
using System;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Services;

public class KasaIslemleriService
{
    readonly PeriodContext _periodContext;

    public KasaIslemleriService(PeriodContext periodContext)
    {
        _periodContext = periodContext;
    }

    public void Ekle(LG_FFF_PP_KSLINES kslines)
    {
        Check.NotNull(kslines, nameof(kslines));
        if (String.IsNullOrWhiteSpace(kslines.FICHENO))
            throw new InvalidOperationException("Fiş numarası boş olamaz");

        try
        {
            _periodContext.Database.BeginTransaction();
            _periodContext.KSLINES.Ekle(kslines);
            // The cash line is inserted first so the account line can point to it through
            // SOURCEFREF. The cash line is then updated with a TRANSREF pointing back, so each
            // record references the other.
            if (kslines.CLFLINE != null)
            {
                kslines.CLFLINE.SOURCEFREF = kslines.LOGICALREF;
                _periodContext.CLFLINE.Ekle(kslines.CLFLINE);

                kslines.TRANSREF = kslines.CLFLINE.LOGICALREF;
                _periodContext.KSLINES.Guncelle(kslines);
            }

            _periodContext.Database.CommitTransaction();
        }
        catch
        {
            _periodContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            _periodContext.Database.EndTransaction();
        }
    }
}
