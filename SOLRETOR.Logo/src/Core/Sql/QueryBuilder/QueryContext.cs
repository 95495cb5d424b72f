/*
 * Carries the firm and period numbers that select which tables to use, and builds a table name
 * from a type name. The public getters throw while a number is still zero. Table reads the fields
 * directly, so an unset number is simply skipped.
 */
using SOLRETOR.Logo.Core.Text;
using System;

namespace SOLRETOR.Logo.Core.Sql.QueryBuilder
{
    public class QueryContext
    {
        private short _firmNumber;
        private short _periodNumber;

        public short FirmNumber
        {
            get
            {
                EnsureFirmNumberSet();
                return _firmNumber;
            }
            set
            {
                // Check.FirmNo validates the value before it is stored.
                Check.FirmNo(value, nameof(FirmNumber));
                _firmNumber = value;
            }
        }

        public short PeriodNumber
        {
            get
            {
                EnsurePeriodNumberSet();
                return _periodNumber;
            }
            set
            {
                Check.PeriodNo(value, nameof(PeriodNumber));
                _periodNumber = value;
            }
        }

        public void EnsureFirmNumberSet()
        {
            if (_firmNumber == 0)
            {
                throw new InvalidOperationException("Firma numarası tanımlı değil");
            }
        }

        public void EnsurePeriodNumberSet()
        {
            if (_periodNumber == 0)
            {
                throw new InvalidOperationException("Dönem numarası tanımlı değil");
            }
        }

        public string Table<T>()
        {
            string tableName = typeof(T).Name;

            // The period is applied first, then the firm. Firm formatting therefore works on the
            // period-adjusted name, and each step only runs for a positive number.
            if (_periodNumber > 0)
            {
                tableName = TableNameFormatter.GetTableNameForPeriod(tableName, _periodNumber);
            }

            if (_firmNumber > 0)
            {
                tableName = TableNameFormatter.GetTableNameForFirm(tableName, _firmNumber);
            }

            return tableName;
        }


    }
}
