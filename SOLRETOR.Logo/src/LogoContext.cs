/*
 * Entry point for one database connection. It wraps the given helper in a
 * TransactionCoordinatingDbHelper, exposes repositories for the shared system tables and hands out
 * FirmContext objects. GetFirmContext looks up a firm's database name, caches it per context, and
 * gets a helper for that database from the coordinator, so firm work stays under the same
 * coordinator. Disposing the context disposes the coordinator.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Repositories;
using System;
using System.Collections.Concurrent;

namespace SOLRETOR.Logo
{
    public class LogoContext : IDisposable
    {
        public readonly IDbHelper Database;
        /// <summary>
        /// Kept separately because Database is typed as IDbHelper, and GetFirmContext needs the
        /// coordinator's GetOrAddSecondary.
        /// </summary>
        private readonly TransactionCoordinatingDbHelper _coordinator;

        public L_CAPIDIVRepository CAPIDIV => new L_CAPIDIVRepository(this.Database, this);
        public L_CAPIFACTORYRepository CAPIFACTORY => new L_CAPIFACTORYRepository(this.Database, this);
        public L_CAPIFIRMRepository CAPIFIRM => new L_CAPIFIRMRepository(this.Database, this);
        public L_CAPIPERIODRepository CAPIPERIOD => new L_CAPIPERIODRepository(this.Database, this);
        public L_CAPIUSERRepository CAPIUSER => new L_CAPIUSERRepository(this.Database, this);
        public L_CAPIWHOUSERepository CAPIWHOUSE => new L_CAPIWHOUSERepository(this.Database, this);
        public LG_CATEGLISTSRepository CATEGLISTS => new LG_CATEGLISTSRepository(this.Database, this);
        public L_CURRENCYLISTRepository CURRENCYLIST => new L_CURRENCYLISTRepository(this.Database, this);
        public L_DAILYEXCHANGESRepository DAILYEXCHANGES => new L_DAILYEXCHANGESRepository(this.Database, this);
        public L_DEFNFLDSDRepository DEFNFLDSD => new L_DEFNFLDSDRepository(this.Database, this);
        public L_DRIVERSRepository DRIVERS => new L_DRIVERSRepository(this.Database, this);
        public L_LDOCNUMRepository LDOCNUM => new L_LDOCNUMRepository(this.Database, this);
        public L_SHPAGENTRepository SHPAGENT => new L_SHPAGENTRepository(this.Database, this);
        public L_SHPTYPESRepository SHPTYPES => new L_SHPTYPESRepository(this.Database, this);
        public LG_SLSMANRepository SLSMAN => new LG_SLSMANRepository(this.Database, this);
        public L_TRADGRPRepository TRADGRP => new L_TRADGRPRepository(this.Database, this);
        public L_FIRMPARAMSRepository FIRMPARAMS => new L_FIRMPARAMSRepository(this.Database, this);


        /// <summary>
        /// Reads and writes pass straight through to the coordinator helper.
        /// </summary>
        public int CommandTimeout {
            get => this.Database.CommandTimeout;
            set => this.Database.CommandTimeout = value;
        }


        /// <summary>
        /// Builds a DbHelper from the connection string and goes through the other constructor, so
        /// it is wrapped the same way.
        /// </summary>
        public LogoContext(string connectionString) : this(new DbHelper(connectionString)) {
        }

        
        public LogoContext(IDbHelper dbHelper) {
            Check.NotNull(dbHelper, nameof(dbHelper));

            // TransactionCoordinatingDbHelper is for the cross database transaction in same sql server
            _coordinator = new TransactionCoordinatingDbHelper(dbHelper);
            this.Database = _coordinator;
        }


        public FirmContext GetFirmContext(short firmNumber) {
            Check.FirmNo(firmNumber, nameof(firmNumber));
            // The cache belongs to this context only, and an empty result is not cached, so a
            // firm added later is picked up.
            if(!_firmDatabaseCache.TryGetValue(firmNumber, out string databaseName)) {
                // A firm with no row or a null DBNAME yields an empty name and falls back to this
                // context's own helper below.
                databaseName = this.CAPIFIRM.FirmaNoIleBul(firmNumber)?.DBNAME ?? string.Empty;
                if(!string.IsNullOrEmpty(databaseName)) {
                    _firmDatabaseCache[firmNumber] = databaseName;
                }
            }
            IDbHelper databaseToUse = this.Database;
            if(!string.IsNullOrEmpty(databaseName)) {
                // The factory derives the firm helper from the coordinator itself, pointed at the
                // firm's database name.
                databaseToUse = _coordinator.GetOrAddSecondary(databaseName, name => this.Database.CreateWithDatabase(name));
            }
            
            return new FirmContext(databaseToUse, this, firmNumber);
        }


        /// <summary>
        /// No range check here: 5 gives 005, and 1000 stays 1000.
        /// </summary>
        public string SqlFirmNo(short firmNo) {
            return firmNo.ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// Two-digit form: 3 gives 03.
        /// </summary>
        public string SqlPeriodNo(short periodNo) {
            return periodNo.ToString().PadLeft(2, '0');
        }


        public string TableName<T>() {
            return typeof(T).Name;
        }

        
        /// <summary>
        /// Uses +=, so each call adds another handler and earlier ones keep receiving log text.
        /// </summary>
        public void UseLogAction(Action<string> action) {
            this.Database.Log += action;
        }

        public virtual void Dispose() {
            this.Database.Dispose();
        }


        private readonly ConcurrentDictionary<short, string> _firmDatabaseCache = new ConcurrentDictionary<short, string>();
    }
}
