/*
 * Creates a Refit client for interface T at a base address, always with the custom JSON settings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using Refit;


namespace Bridania.Revit.Api.Integration
{
    [ExcludeFromCodeCoverage]
    public static class RestService
    {
        public static T For<T>(string baseAddress, TimeSpan? timeout = default)
        {
            // A timeout needs an HttpClient built here to set it on; without one, Refit builds the
            // client from the address string.
            if (timeout.HasValue)
            {
                return global::Refit.RestService.For<T>(new HttpClient
                {
                    BaseAddress = new Uri(baseAddress),
                    Timeout = timeout.Value,
                }, RefitCustomSettings.GetRefitSettings());
            }
            return global::Refit.RestService.For<T>(baseAddress, RefitCustomSettings.GetRefitSettings());
        }
    }
}
