/*
 * Loads country lists for one Mandant: all of them from v1/laender, or only the EU ones from
 * v1/laender/eu. Both are single GETs; a JSON null body gives an empty list and an HTTP error
 * status throws.
 */
using Api.Core.Models.Stammdaten;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Laender;

public class LaenderService : ILaenderService
{
    private readonly ILogger<LaenderService> _logger;
    private readonly HttpClient _client;
    public LaenderService(ILogger<LaenderService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(LaenderService));
    }

    public async Task<List<Land>> LoadAsync(int mand) =>
        await _client.GetFromJsonAsync<List<Land>>($"v1/laender/{mand}") ?? [];

    public async Task<List<Land>> LoadEuAsync(int mand) =>
        await _client.GetFromJsonAsync<List<Land>>($"v1/laender/eu/{mand}") ?? [];
}
