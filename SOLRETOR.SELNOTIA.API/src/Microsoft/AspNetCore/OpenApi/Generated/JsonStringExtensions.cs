using System.Text.Json.Nodes;
namespace Microsoft.AspNetCore.OpenApi.Generated
{  
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.AspNetCore.OpenApi.SourceGenerators, Version=10.0.2.0, Culture=neutral, PublicKeyToken=adb9793829ddae60", "10.0.2.0")]
    internal static class JsonStringExtensions
    {
        public static JsonNode? Parse(this string json)
        {
            if (json is null)
                return null;

            try
            {
                return JsonNode.Parse(json);
            }
            catch (System.Text.Json.JsonException)
            {
                try
                {
                    return JsonNode.Parse('"' + json.Replace("\"", "\\\"") + '"');
                }
                catch (System.Text.Json.JsonException)
                {
                    return null;
                }
            }
        }
    }
}
