/*
 * Thin HTTP client for the yearly precious-metal records under v1/edelmetallentwicklung: list, get
 * by year, create, replace and delete. Each method sends one request through the injected
 * HttpClient, so paths resolve against its BaseAddress. The logger only traces construction. The
 * reads and the create throw on an HTTP error status, while save and delete report failure as
 * false.
 */
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;

namespace Api.Intranet.Client.Services.EdelmetallEntwicklung;

public class EdelmetallEntwicklungsService : IEdelmetallEntwicklungsService
{
    private readonly ILogger<EdelmetallEntwicklungsService> _logger;
    private readonly HttpClient _client;
    public EdelmetallEntwicklungsService(ILogger<EdelmetallEntwicklungsService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(EdelmetallEntwicklungsService));
    }

    /// <summary>
    /// A JSON null body becomes an empty list, so callers never get null here.
    /// </summary>
    public async Task<List<Api.Core.Models.Stammdaten.EdelmetallEntwicklung>> LoadEdelmetallEntwicklungAsync() =>
        await _client.GetFromJsonAsync<List<Api.Core.Models.Stammdaten.EdelmetallEntwicklung>>("v1/edelmetallentwicklung") ?? [];

    /// <summary>
    /// The ! only silences the nullable warning; a JSON null body still returns null.
    /// </summary>
    public async Task<Api.Core.Models.Stammdaten.EdelmetallEntwicklung> LoadEdelmetallEntwicklungAsync(int jahr) =>
        (await _client.GetFromJsonAsync<Api.Core.Models.Stammdaten.EdelmetallEntwicklung>($"v1/edelmetallentwicklung/{jahr}"))!;

    /// <summary>
    /// PUT of the whole record; only the status code is read and any response body is ignored.
    /// </summary>
    public async Task<bool> SaveEdelmetallEntwicklung(Api.Core.Models.Stammdaten.EdelmetallEntwicklung entwicklung) =>
        (await _client.PutAsJsonAsync("v1/edelmetallentwicklung", entwicklung)).IsSuccessStatusCode;

    public async Task<Api.Core.Models.Stammdaten.EdelmetallEntwicklung> CreateEdelmetallEntwicklungAsync(int jahr, double gold, double platin, double palladium)
    {
        var entwicklung = new Api.Core.Models.Stammdaten.EdelmetallEntwicklung { Jahr = jahr, Gold = gold, Platin = platin, Palladium = palladium };
        var response = await _client.PostAsJsonAsync("v1/edelmetallentwicklung", entwicklung);
        // Throws HttpRequestException on a non-success status, so the body below is read only
        // after success.
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<Api.Core.Models.Stammdaten.EdelmetallEntwicklung>())!;
    }

    /// <summary>
    /// Returns false instead of throwing when the status is not a success.
    /// </summary>
    public async Task<bool> DeleteEdelmetallEntwicklungAsync(int jahr) =>
        (await _client.DeleteAsync($"v1/edelmetallentwicklung/{jahr}")).IsSuccessStatusCode;
}
