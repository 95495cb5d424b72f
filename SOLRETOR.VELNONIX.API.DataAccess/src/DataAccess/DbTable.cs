namespace SOLRETOR.VELNONIX.API.DataAccess
{
    using System;

    /// <summary>
    /// Veri tabanındaki tabloya sorgulama işlemi yapmak için kullanılır.
    /// </summary>
    /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
    public class DbTable<TEntity> where TEntity : class, new()
    {
        #region Fields

        private IDbOperations _dbOperations;

        #endregion 

        #region Constructor

        /// <summary>
        /// Accepts a Database or a DbTransaction, so selects built here run on whichever object
        /// created this table.
        /// </summary>
        public DbTable(IDbOperations dbOperations)
        {
            if (dbOperations == null)
                throw new ArgumentNullException(nameof(dbOperations));
            _dbOperations = dbOperations;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Veri tabanını sorgulamak için kullanılan metottur.
        /// </summary>
        /// <returns></returns>
        public SelectQueryBuilder<TEntity> Select()
        {
            // Each call returns a new builder, so conditions from one select never carry over into
            // another.
            return new SelectQueryBuilder<TEntity>(_dbOperations);
        }

        #endregion
    }
}
