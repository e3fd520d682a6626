/*
 * Builds Refit settings whose JSON bodies go through System.Text.Json with camelCase names,
 * case-insensitive reading and an added ObjectToInferredTypesConverter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using Refit;


namespace Bridania.Revit.Api.Integration
{
    [ExcludeFromCodeCoverage]
    public static class RefitCustomSettings
    {
        public static RefitSettings GetRefitSettings()
        {
            // Each call creates fresh settings and serializer options, so a change one caller
            // makes never reaches another.
            return new RefitSettings
            {
                ContentSerializer = new SystemTextJsonContentSerializer(GetJsonSerializerOptions())
            };
        }

        private static JsonSerializerOptions GetJsonSerializerOptions()
        {
            JsonSerializerOptions jsonSerializerOptions = new()
            {
                PropertyNameCaseInsensitive = true,
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
            };
            jsonSerializerOptions.Converters.Add(new ObjectToInferredTypesConverter());

            return jsonSerializerOptions;
        }

    }
}
