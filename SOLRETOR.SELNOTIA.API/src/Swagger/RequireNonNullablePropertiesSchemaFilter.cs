/*
 * Schema filter that marks as required every property that IsNullable does not consider nullable.
 * It applies to every schema that has properties, whatever its type.
 */
using Microsoft.OpenApi;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SOLRETOR.SELNOTIA.API.Swagger;

public class RequireNonNullablePropertiesSchemaFilter : ISchemaFilter
{
    public void Apply(IOpenApiSchema schema, SchemaFilterContext context)
    {
        if (schema is not OpenApiSchema openApiSchema || openApiSchema.Properties == null)
        {
            return;
        }

        openApiSchema.Required ??= new HashSet<string>();

        foreach (var (propertyName, propertySchema) in openApiSchema.Properties)
        {
            if (!IsNullable(propertySchema))
            {
                openApiSchema.Required.Add(propertyName);
            }
        }
    }

    /// <summary>
    /// A schema counts as nullable when any of these holds: its Type has the Null flag; any allOf
    /// member is nullable, checked recursively; or a oneOf or anyOf member's Type equals exactly
    /// Null. For example, oneOf [ref, {type: null}] is nullable, but oneOf [{type: string|null}] is
    /// not, because that check compares for equality rather than testing the flag.
    /// </summary>
    private static bool IsNullable(IOpenApiSchema schema)
    {
        // test properties that are nullable
        if (schema.Type is { } s && s.HasFlag(JsonSchemaType.Null))
        {
            return true;
        }

        // test allOf, oneOf and anyOf subschemas
        return schema.AllOf is { } all && all.Any(IsNullable) ||
               schema.OneOf is { } one && one.Any(x => x.Type == JsonSchemaType.Null) ||
               schema.AnyOf is { } any && any.Any(x => x.Type == JsonSchemaType.Null);
    }
}
