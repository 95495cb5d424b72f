/*
 * Exception that carries its message plus an arbitrary object, exposed read-only as Entity.
 */
namespace SOLRETOR.VELNONIX.API.Core.MsSQL;

public class SqlOperationException : Exception
{
    public object Entity { get; private set; }

    public SqlOperationException(string message, object entity)
        : base(message)
    {
        this.Entity = entity;
    }
}
