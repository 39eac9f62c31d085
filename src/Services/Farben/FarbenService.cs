/*
 * Fetches the MetallFarbe list for one Mandant with a single GET on v1/farben. A JSON null body
 * becomes an empty list, and an HTTP error status throws.
 */
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Farben;

public class FarbenService : IFarbenService
{
    private readonly ILogger<FarbenService> _logger;
    private readonly HttpClient _client;
    public FarbenService(ILogger<FarbenService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(FarbenService));
    }

    public async Task<List<MetallFarbe>> LoadAsync(int mand) =>
        await _client.GetFromJsonAsync<List<MetallFarbe>>($"v1/farben/{mand}") ?? [];
}
