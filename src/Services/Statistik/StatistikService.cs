/*
 * Fetches Umsatz figures over HTTP: each method makes one call on the injected HttpClient to a
 * relative v3/statistik/umsatz route, which needs the client's BaseAddress set, and maps the JSON
 * reply to its result.
 */
using Api.Core.Models;
using Api.Core.Models.Stammdaten;
using Api.Intranet.Client.Settings;
using Microsoft.Extensions.Logging;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Api.Intranet.Client.Services.Statistik;

/// <summary>
/// Implementierung des Statistik-Services auf Intranet-Ebene. Kommuniziert über HTTP mit dem
/// entsprechenden Controller auf der Server-Seite.
/// </summary>
public class StatistikService : IStatistikService
{
    private readonly ILogger<StatistikService> _logger;
    private readonly HttpClient _client;

    public StatistikService(ILogger<StatistikService> logger, HttpClient client)
    {
        _logger = logger;
        _client = client;
        _logger.LogTrace("{ServiceName} created.", nameof(StatistikService));
    }

    /// <summary>
    /// Posts the request as JSON and reads one number back; a failing status throws from
    /// EnsureSuccessStatusCode before any parsing. The body is written with default serializer
    /// options, and only the reply is read with JsonSettings.Options.
    /// </summary>
    public async Task<double> LoadLegierungsUmsatzAsync(KundeLegFromToRequest request)
    {
        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/kunde/legierung", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<double>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// Same call as the overload above, but to the route without Legierung.
    /// </summary>
    public async Task<double> LoadLegierungsUmsatzAsync(KundeFromToRequest request)
    {
        var requestString = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");

        var response = await _client.PostAsync($"v3/statistik/umsatz/kunde", requestString);
        response.EnsureSuccessStatusCode();
        return await JsonSerializer.DeserializeAsync<double>(await response.Content.ReadAsStreamAsync(), JsonSettings.Options);
    }

    /// <summary>
    /// A null JSON reply becomes an empty list; an error status throws HttpRequestException.
    /// </summary>
    public async Task<List<AfsKundenDetailUmsatz>> LoadKundenMonatsUmsatzAsync(int mand, int kdnr, int year)
    {
        return await _client.GetFromJsonAsync<List<AfsKundenDetailUmsatz>>($"v3/statistik/umsatz/kunde/{mand}/{kdnr}/{year}") ?? [];
    }

    /// <summary>
    /// Dates go as yyyy-MM-dd, dropping the time of day, so a begin with a time of 14:00 is sent as
    /// that day alone.
    /// </summary>
    public async Task<List<Afs>> LoadArtikelgruppenUmsatzAsync(int mand, int kdnr, int agr, DateTime begin, DateTime ends)
    {
        return await _client.GetFromJsonAsync<List<Afs>>($"v3/statistik/umsatz/kunde/agr/{mand}/{kdnr}/{agr}?begin={begin:yyyy-MM-dd}&ends={ends:yyyy-MM-dd}") ?? [];
    }
}
