namespace SOLRETOR.VELNONIX.API.DataAccess
{
    using System.Collections.Generic;
    using SOLRETOR.VELNONIX.API.Core.MsSQL;

    /// <summary>
    /// Veri tabanı işlemleri için kullanılan interface.
    /// </summary>
    public interface IDbOperations
    {
        /// <summary>
        /// Geri dönüş değeri olmayan metotlar için kullanılır. Örneğin veriyi silmek için kullanılır.
        /// </summary>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns>Sorgudan etkilenen satır sayısı döner.</returns>
        int ExecuteNonQuery(string query, params DbParameter[] parameters);

        /// <summary>
        /// Belirtilen tip (model) doldurularak, sonucu bize döner.
        /// </summary>
        /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
        /// <param name="query">Çalıştırılacak olan sorgu.</param>
        /// <param name="parameters">Çalıştırılacak olan sorguya eklenecek parametreler.</param>
        /// <returns></returns>
        List<TEntity> Read<TEntity>(string query, params DbParameter[] parameters) where TEntity : class, new();

        /// <summary>
        /// Veri tabanındaki tabloya sorgulama işlemi yapmak için kullanılır.
        /// </summary>
        /// <typeparam name="TEntity">Geri dönüş değerinde dönmesini istediğimiz model tipi.</typeparam>
        /// <returns></returns>
        DbTable<TEntity> GetTable <TEntity>() where TEntity : class, new();
    }
}
