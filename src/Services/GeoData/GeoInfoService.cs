/*
 * Looks up places by postal code with one GET on the injected client. A JSON null body becomes an
 * empty list, and an HTTP error status throws.
 */
using Api.Core.Models.GeoData;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.GeoData;

public class GeoInfoService : IGeoInfoService
{
    private readonly ILogger<GeoInfoService> _logger;
    private readonly HttpClient _client;
    public GeoInfoService(ILogger<GeoInfoService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(GeoInfoService));
    }

    /// <summary>
    /// plz is placed into the path as given, so its characters become part of the URL.
    /// </summary>
    public async Task<List<GeoDbInfo>> LoadGeoInfoByPlzAsync(string plz) =>
        await _client.GetFromJsonAsync<List<GeoDbInfo>>($"v1/geodata/plz/{plz}") ?? [];
}
