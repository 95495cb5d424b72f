/*
 * Swashbuckle schema filter for enum types whose schema already lists values. It attaches an
 * x-enum-varnames extension holding the member names from Enum.GetNames, so generated clients can
 * name each value.
 */
using System.Text.Json.Nodes;
using Microsoft.OpenApi;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SOLRETOR.SELNOTIA.API.Swagger;

public class EnumSchemaFilter : ISchemaFilter
{
    public void Apply(IOpenApiSchema schema, SchemaFilterContext context)
    {
        if (!context.Type.IsEnum ||
            schema is not OpenApiSchema { Enum.Count: > 0 } openApiSchema)
        {
            return;
        }

        var extension = new JsonArray();
        foreach (var enumName in Enum.GetNames(context.Type))
        {
            extension.Add(enumName);
        }

        // Extensions can be null on a freshly built schema, so it is created before the key is
        // assigned. Assigning by key overwrites any earlier x-enum-varnames entry.
        openApiSchema.Extensions ??= new Dictionary<string, IOpenApiExtension>();
        openApiSchema.Extensions["x-enum-varnames"] = new JsonNodeExtension(extension);
    }
}
