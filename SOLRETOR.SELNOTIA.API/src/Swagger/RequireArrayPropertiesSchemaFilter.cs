/*
 * Schema filter for types whose full name starts with the ApplicationCore.Models namespace. It
 * strips the Null flag from every array-typed property and marks that property required, so
 * clients see those arrays as always present. Other types, and schemas without properties, are
 * left unchanged.
 */
using Microsoft.OpenApi;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SOLRETOR.SELNOTIA.API.Swagger;

public class RequireArrayPropertiesSchemaFilter : ISchemaFilter
{
    public void Apply(IOpenApiSchema schema, SchemaFilterContext context)
    {
        if (!context.Type.FullName!.StartsWith("SOLRETOR.SELNOTIA.ApplicationCore.Models") ||
            schema is not OpenApiSchema openApiSchema ||
            openApiSchema.Properties == null)
        {
            return;
        }

        openApiSchema.Required ??= new HashSet<string>();

        foreach (var (propertyName, propertySchema) in openApiSchema.Properties)
        {
            if (propertySchema is OpenApiSchema
                {
                    Type: { } s
                } propertyOpenApiSchema &&
                s.HasFlag(JsonSchemaType.Array))
            {
                // Clearing only the Null bit turns array|null into plain array and keeps any other
                // flags. Each property is then added to Required, and the HashSet ignores names
                // already present.
                propertyOpenApiSchema.Type = s & ~JsonSchemaType.Null;
                openApiSchema.Required.Add(propertyName);
            }
        }
    }
}
