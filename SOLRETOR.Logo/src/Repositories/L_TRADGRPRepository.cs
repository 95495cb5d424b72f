/*
 * Reads L_TRADGRP rows through the base query builder. Listele returns all rows, and IdIleBul
 * returns the first row whose LOGICALREF equals the given id.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_TRADGRPRepository : LogoRepositoryBase
    {
        public L_TRADGRPRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_TRADGRP> Listele()
        {
            return Select().From<L_TRADGRP>().ToList<L_TRADGRP>();
        }

        public L_TRADGRP IdIleBul(int logicalref)
        {
            // The id is passed to Check.Reference before being interpolated directly into the
            // WHERE text.
            Check.Reference(logicalref, "logicalref");

            return Select().From<L_TRADGRP>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<L_TRADGRP>();
        }
    }
}
