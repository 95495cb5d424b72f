using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;
using Microsoft.OpenApi;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Xml.XPath;
using Microsoft.AspNetCore.OpenApi;
using OpenApiParameter = Microsoft.OpenApi.OpenApiParameter;
using OpenApiResponse = Microsoft.OpenApi.OpenApiResponse;

namespace Microsoft.AspNetCore.OpenApi.Generated
{  
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.AspNetCore.OpenApi.SourceGenerators, Version=10.0.2.0, Culture=neutral, PublicKeyToken=adb9793829ddae60", "10.0.2.0")]
    internal class XmlParameterOperationFilterV2 : IOpenApiOperationTransformer
    {  
        public Task TransformAsync(OpenApiOperation operation, OpenApiOperationTransformerContext context,  CancellationToken cancellationToken)
        {
            var methodInfo = context.Description.ActionDescriptor is Microsoft.AspNetCore.Mvc.Controllers.ControllerActionDescriptor actionDescriptor
                ? actionDescriptor.MethodInfo
                : context.Description.ActionDescriptor.EndpointMetadata.OfType<MethodInfo>().SingleOrDefault();
            if (methodInfo is null)
                return Task.CompletedTask;

            var idStr = DocumentationIdHelper.CreateDocumentationId(methodInfo);
            if (DocumentationCache.Cache.TryGetValue(DocumentationIdHelper.NormalizeDocId(idStr), out var methodNode))
            {
                // Summary & Description.
                if (methodNode.Summary is { } summary)
                {
                    operation.Summary = summary;
                }

                if (methodNode.Description is { } description)
                {
                    operation.Description = description;
                }

                if (methodNode.Remarks is { } remarks)
                {
                    operation.Description = remarks;
                }

                // Parameters.
                if (methodNode.Parameters is { Count: > 0 } comments)
                {
                    foreach (var parameterComment in comments)
                    {

                        var methodParameter = methodInfo.GetParameters().SingleOrDefault(info => info.Name == parameterComment.Name);
                        var parameter = operation.Parameters?.SingleOrDefault(parameter => parameter.Name == parameterComment.Name);
                        if (parameter is not null)
                        {
                            var source = UnwrapOpenApiParameter(parameter);
                            source.Description = parameterComment.Description;

                            if (parameterComment.Example is { } example)
                                source.Example = example.Parse();

                            source.Deprecated = parameterComment.Deprecated;
                        }
                        else if (operation.RequestBody is not null)
                        {
                            operation.RequestBody.Description = parameterComment.Description;

                            if (parameterComment.Example is { } example)
                            {
                                var content = operation.RequestBody?.Content?.Values;
                                if (content is not null)
                                    foreach (var mediaType in content)
                                        mediaType.Example = example.Parse();
                            }
                        }
                    }
                }

                // 2. Outputs (using <returns> and <response>).
                if (methodNode.Returns is { } returnDescription)
                {
                    if (operation.Responses is { Count: 1 })
                    {
                        operation.Responses.First().Value.Description = returnDescription;
                    }
                }

                if (methodNode.Responses is { Count: > 0 } responses)
                {
                    if (operation.Responses is { Count: > 0})
                    {
                        foreach (var response in operation.Responses)
                        {
                            var xmlResponse = responses.SingleOrDefault(xmlResponse => xmlResponse.Code == response.Key);
                            if (xmlResponse is not null)
                            {
                                response.Value.Description = xmlResponse.Description;
                            }
                        }
                    }
                }
            }

            // Properties bound as parameters.
            foreach (var parameterDescription in context.Description.ParameterDescriptions)
            {
                var metadata = parameterDescription.ModelMetadata;
                if (metadata is null || metadata.MetadataKind != ModelMetadataKind.Property)
                    continue;

                if (metadata.ContainerType is not { } containerType || metadata.PropertyName is not { } propertyName)
                    continue;

                var propertyDocId = DocumentationIdHelper.CreateDocumentationId(containerType, propertyName);
                if (!DocumentationCache.Cache.TryGetValue(DocumentationIdHelper.NormalizeDocId(propertyDocId), out var propertyComment))
                    continue;

                var parameter = operation.Parameters?.SingleOrDefault(p => p.Name == metadata.Name);
                var description = propertyComment.Summary;
                if (!string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(propertyComment.Value))
                    description += "\n" + propertyComment.Value;
                else if (string.IsNullOrEmpty(description))
                    description = propertyComment.Value;

                if (parameter is null)
                {
                    if (operation.RequestBody is not null)
                    {
                        operation.RequestBody.Description = description;

                        if (propertyComment.Examples?.FirstOrDefault() is { } example)
                        {
                            var content = operation.RequestBody.Content?.Values;
                            if (content is not null)
                            {
                                var parsedExample = example.Parse();
                                foreach (var mediaType in content)
                                    mediaType.Example = parsedExample;
                            }
                        }
                    }
                }
                else
                {
                    var source = UnwrapOpenApiParameter(parameter);
                    if (source is not null)
                    {
                        source.Description = description;

                        if (propertyComment.Examples?.FirstOrDefault() is { } example)
                            source.Example = example.Parse();
                    }
                }
            }

            return Task.CompletedTask;
        }
        private static OpenApiParameter UnwrapOpenApiParameter(IOpenApiParameter sourceParameter)
        {
            // When the parameter is any kind on incoming reference, unwrap target (resolved/inlined) partameter, otherwise expect it to be a own schema  
            if (sourceParameter is OpenApiParameterReference wrapParameter)
            {
                return (wrapParameter.Target as OpenApiParameter) ?? 
                    throw new InvalidOperationException(
                        "The input schema must be an OpenApiParameter or OpenApiParameterReference.");
            }
            else if (sourceParameter is OpenApiParameter ownParameter)
            {
                return ownParameter;
            }

            throw new InvalidOperationException(
                $"The input schema must be an OpenApiParameter or OpenApiParameterReference.");
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.AspNetCore.OpenApi.SourceGenerators, Version=10.0.2.0, Culture=neutral, PublicKeyToken=adb9793829ddae60", "10.0.2.0")]
    internal class SchemaDocumentationTransformer : IOpenApiSchemaTransformer
    {
        public Task TransformAsync(OpenApiSchema schema,OpenApiSchemaTransformerContext context, CancellationToken cancellationToken)
        {
            var type = context.JsonTypeInfo.Type;
            var idStr = DocumentationIdHelper.CreateDocumentationId(type);
            if (DocumentationCache.Cache.TryGetValue(DocumentationIdHelper.NormalizeDocId(idStr), out var comments))
            {
                schema.Description = comments.Summary;
                if (comments.Examples?.FirstOrDefault() is { } example)
                    schema.Example = example.Parse();
            }

            if (context.JsonPropertyInfo is { AttributeProvider: PropertyInfo propInfo })
            {
                if (DocumentationCache.Cache.TryGetValue(DocumentationIdHelper.NormalizeDocId(DocumentationIdHelper.CreateDocumentationId(propInfo)), out var propComments))
                {
                    var description = propComments.Summary;
                    if (!string.IsNullOrEmpty(description) && !string.IsNullOrEmpty(propComments.Value))
                        description += "\n" + propComments.Value;
                    else if (string.IsNullOrEmpty(description))
                        description = propComments.Value;

                    if (schema.Metadata is null || !schema.Metadata.TryGetValue("x-schema-id", out var schemaId) || string.IsNullOrEmpty(schemaId as string))
                    {
                        schema.Description = description;
                        if (propComments.Examples?.FirstOrDefault() is { } example)
                            schema.Example = example.Parse();
                    }
                    else
                    {
                        // The schema has an id, and can be used by reference. Put the description and example in the extensions instead.
                        if (!string.IsNullOrEmpty(description))
                            schema.Metadata["x-ref-description"] = description;

                        if (propComments.Examples?.FirstOrDefault() is { } example)
                            schema.Metadata["x-ref-example"] = example.Parse();
                    }
                }
            }
            return Task.CompletedTask;
        }
    }
}
