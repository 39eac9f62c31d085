/*
 * Reads collection data from v1/kollektionen: the rows for one Vertreter id, an inventory variant
 * with quantities, an overall list typed as FaktursStat.Vertreter, and a Rennerliste for a date
 * range. Every call is a GET whose null JSON body becomes an empty list, and an HTTP error status
 * throws.
 */
using intranet.core.Models.Kollektionen;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.Kollektionen;

public class KollektionsService : IKollektionsService
{
    private readonly ILogger<KollektionsService> _logger;
    private readonly HttpClient _client;
    public KollektionsService(ILogger<KollektionsService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(KollektionsService));
    }

    public async Task<List<KollektionsModel>> LoadDataAsync(int verid) =>
        await _client.GetFromJsonAsync<List<KollektionsModel>>($"v1/kollektionen/{verid}") ?? [];

    /// <summary>
    /// Only the date part of von and bis is sent, formatted as yyyy-MM-dd, so any time of day is
    /// dropped.
    /// </summary>
    public async Task<List<Rennerliste>> CreateRennerlisteAsync(int mand, int verid, DateTime von, DateTime bis) =>
        await _client.GetFromJsonAsync<List<Rennerliste>>($"v1/kollektionen/rennerliste/{mand}/{verid}?von={von:yyyy-MM-dd}&bis={bis:yyyy-MM-dd}") ?? [];

    public async Task<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>> LoadKollektionenAsync() =>
        await _client.GetFromJsonAsync<List<intranet.core.Models.Stammdaten.FaktursStat.Vertreter>>("v1/kollektionen") ?? [];

    /// <summary>
    /// Same Vertreter id as LoadDataAsync, but the inventory path returns rows that carry a Menge.
    /// </summary>
    public async Task<List<KollektionsModelExtended>> LoadKollDataForInventurAsync(int verid) =>
        await _client.GetFromJsonAsync<List<KollektionsModelExtended>>($"v1/kollektionen/inventur/{verid}") ?? [];
}
