/*
 * The count-based constructor builds its message from an affected-row count and parameters, and
 * refuses counts of 1 or less.
 */
using SOLRETOR.VELNONIX.API.Core.MsSQL;

namespace System;

public class CriticalSqlResultException : Exception
{
    public CriticalSqlResultException(string message) : base(message) { }
    public CriticalSqlResultException(string message, Exception innerException) : base(message, innerException) { }
    public CriticalSqlResultException(int affectedRows, params DbParameter[] parameters) : base(MakeMessageString(affectedRows, parameters))
    {
        // The base message is built before this check, so a count of 0 or 1 throws
        // InvalidOperationException instead of creating this exception.
        if (affectedRows <= 1) throw new InvalidOperationException($"{affectedRows} rows affected is not critical.");
    }

    private static string MakeMessageString(int affectedRows, params DbParameter[] parameters)
    {
        // Example: 3 rows with the parameter Id = 5 gives the count sentence, then "Parameters:"
        // and "\t- Id: 5", each on a new line.
        var messageText = $"{affectedRows} adet satır güncellendi.";

        if (parameters.Length > 0)
        {
            messageText += Environment.NewLine + "Parameters:";
            messageText += string.Join(string.Empty, parameters.Select(x => $"{Environment.NewLine}\t- {x.Name}: {x.Value}"));
        }

        return messageText;
    }
}
