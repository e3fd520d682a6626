/*
 * Tests that the API client layer builds a Refit client for each exported interface and that calls
 * go over real HTTP. A `LoopbackServer` stands in for the server: it returns a fixed status and
 * body, and records the method, path, Authorization header and body of the request. The first test
 * only builds clients and never calls the URL it passes. The other two each make one call and
 * compare what the server recorded, or what the client decoded, with the expected values.
 */
using System.Reflection;
using Bridania.Revit.Api.Integration;
using Bridania.Revit.Dto;
using Bridania.Revit.Dto.Addin;
using Bridania.Revit.Utility;

namespace Bridania.Revit.Tests
{
    public class ApiIntegrationTests
    {
        [Fact]
        public void EveryRefitInterfaceGetsItsCommittedGeneratedClient()
        {
            var interfaces = typeof(RestService).Assembly.GetExportedTypes().Where(t => t.IsInterface).ToList();
            // The fixed count pins the set of interfaces, so adding or removing one fails here
            // until the number is updated.
            Assert.Equal(32, interfaces.Count);
            var forMethod = typeof(RestService).GetMethod(nameof(RestService.For))!;
            foreach (var type in interfaces)
            {
                // `For` is invoked by reflection because each interface type is only known at run
                // time. The URL is never contacted, since no method of the client is called.
                var client = forMethod.MakeGenericMethod(type).Invoke(null, new object?[] { "http://127.0.0.1:1", null });
                // Each client's declaring type must be the one generated class for this namespace,
                // so a client built any other way fails the test.
                Assert.Equal("Refit.Implementation.GeneratedBridania_Revit_Api_Integration", client!.GetType().DeclaringType?.FullName);
            }
        }

        [Fact]
        public async Task CallSendsRouteVerbBearerTokenAndCamelCaseBody()
        {
            // Replies 200 with body "true", which becomes the bool that `AddAsync` returns.
            using var server = new LoopbackServer(200, "true");
            var projectGuid = Guid.NewGuid();
            var api = RestService.For<IBomAssemblyTypeApi>(server.Url);

            var added = await api.AddAsync("token-1", projectGuid, new BomAssemblyResultDto { DeletedAssemblyTypes = new List<string> { "A" } });

            Assert.True(added);
            Assert.Equal("POST", server.Method);
            Assert.Equal($"/api/assembly-types/{projectGuid}", server.Path);
            Assert.Equal("Bearer token-1", server.Authorization);
            // The body check expects the property to be serialized in camelCase.
            Assert.Contains("\"deletedAssemblyTypes\":[\"A\"]", server.Body);
        }

        [Fact]
        public async Task CompressedByteReplyRoundTripsThroughTheWire()
        {
            var sent = new List<BomElementDto> { new BomElementDto { UniqueId = "u-1", Length = 1200 } };
            // The reply is a JSON string holding the Base64 form of the compressed list, which the
            // client turns back into the bytes that `Decompress` reads.
            using var server = new LoopbackServer(200, "\"" + Convert.ToBase64String(Compression.Compress(sent)) + "\"");

            var reply = await RestService.For<IBomScanApi>(server.Url).GetElements("t", Guid.NewGuid());

            var element = Assert.Single(Compression.Decompress<List<BomElementDto>>(reply));
            Assert.Equal(("u-1", 1200), (element.UniqueId, element.Length));
        }
    }
}
