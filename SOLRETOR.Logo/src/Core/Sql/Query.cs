/*
 * Holds SQL command text with its named parameters. The parameterless constructor starts with
 * empty text and an empty map.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.Core.Sql
{
    public class Query
    {
        public string CommandText { get; set; }
        public Dictionary<string, object> Parameters { get; set; }

        public Query()
        {
            CommandText = string.Empty;
            Parameters = new Dictionary<string, object>();
        }

        public Query(string commandText, Dictionary<string, object> parameters)
        {
            Check.NotNull(commandText, "commandText");
            Check.NotNull(parameters, "parameters");

            CommandText = commandText;
            Parameters = parameters;
        }
    }
}
