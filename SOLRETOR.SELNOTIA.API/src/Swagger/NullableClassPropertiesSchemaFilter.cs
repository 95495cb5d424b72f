/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using Swashbuckle.AspNetCore.SwaggerGen;

namespace SOLRETOR.SELNOTIA.API.Swagger
{
    public class NullableClassPropertiesSchemaFilter
    {
        public NullableClassPropertiesSchemaFilter() {}
    }
}
